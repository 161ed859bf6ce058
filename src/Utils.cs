/*
 * Static helpers for work-calendar arithmetic, single-value SQL lookups and small string tasks.
 * SetupWorkWeek loads the work-week day range and the working hours from TBLOPTIONS into static
 * properties, and it must run first. MILL_CalculateResponseTime, getNumberOfWorkDays and
 * isWorkingDate all read those values, and while they keep their zero defaults no date passes the
 * weekday test. The calendar routines call IsHoliday once for each day they walk, so each day
 * costs one database query. Queries are built as text for db.getDataField2, with strings passed
 * through EscapeSql and dates written as yyyy-MM-dd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ZenriLia.Enumerations;

namespace ZenriLia
{
    public class Utils
    {
        /// <summary>
        /// Eight slots that SetupWorkWeek fills with 1 or 0, indexed by the same day numbers that
        /// BeginWorkWeek and EndWorkWeek use.
        /// </summary>
        public static int[] DayArray = new int[8];
        // Variables
        public static int BeginWorkWeek { get; set; }
        /// <summary>
        /// BeginWorkWeek and EndWorkWeek form an inclusive range compared against DayOfWeek + 1, so
        /// Sunday is 1 and Saturday is 7; for example, 2 and 6 select Monday to Friday.
        /// </summary>
        public static int EndWorkWeek { get; set; }
        /// <summary>
        /// Working hours as times of day; a response time counts only the minutes between these on
        /// the days before the task's own day.
        /// </summary>
        public static TimeSpan BeginWorkDay { get; set; }
        public static TimeSpan EndWorkDay { get; set; }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s; a null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        // Is Service Company in Holiday List
        public static bool IsHoliday(DateTime date)
        {
            string holiday = "";
            string dateDelim = "";
            // Database type 1 is Access, which wraps date literals in #; any other type gets a
            // quoted string.
            if (db.iDatabaseType == 1) //Access
            {
                dateDelim = "#";
            }
            else
            {
                dateDelim = "'";
            }
            holiday = db.getDataField2(string.Format("SELECT Date FROM tblHoliday WHERE Date = {1}{0}{1}", date.ToString("yyyy-MM-dd"), dateDelim));

            if (string.IsNullOrEmpty(holiday))
                return false;
            else
                return true;
        }

        // Verify if Service TEchnician is Off
        public static bool IsTimeOff(DateTime date, string sProviderID)
        {
            string timeOff = "";
            string dateDelim = "";
            string findTimeOff = "";
            if (db.iDatabaseType == 1) //Access
            {
                dateDelim = "#";
            }
            else
            {
                dateDelim = "'";
            }

            findTimeOff = "SELECT tblProvidersTimeOff.lngID FROM tblProvidersTimeOff ";
            // The date is written as yyyy-MM-dd, as in IsHoliday.
            findTimeOff += String.Format("WHERE (((tblProvidersTimeOff.ProviderID)='{0}') AND ((tblProvidersTimeOff.dtmStartDate)<={2}{1}{2}) AND ((tblProvidersTimeOff.dtmEndDate)>={2}{1}{2}))", EscapeSql(sProviderID), date.ToString("yyyy-MM-dd"), dateDelim);
            // A provider is off when the date lies inside one of their time-off ranges, with both
            // ends inclusive; any non-empty result means a row matched.
            timeOff = db.getDataField2(findTimeOff);


            if (string.IsNullOrEmpty(timeOff))
                return false;
            else
                return true;

        }

        /// <summary>
        /// Returns the hours from a request's start to a task's start, each given as a date plus a
        /// time of day. When both fall on the same date the result is the plain difference, with
        /// working hours ignored; across dates only working time counts. Example, with hours 08:00
        /// to 17:00 and a Monday-to-Friday week: a request on Monday at 15:00 and a task on Tuesday
        /// at 10:00 give 120 minutes up to Monday's close plus 120 minutes from Tuesday 08:00, so
        /// 4.0 hours. Errors are logged and return 0.
        /// </summary>
        public static double MILL_CalculateResponseTime(TimeSpan RequestStartTime,
                                                DateTime RequestStartDate,
                                                TimeSpan TaskStartTime,
                                                DateTime TaskStartDate)
        {
            try
            {

                TimeSpan RunningTime = RequestStartTime;
                DateTime RunningDate = RequestStartDate;
                TimeSpan EndTime = TaskStartTime;
                DateTime EndDate = TaskStartDate;

                double totalResponseTime = 0;


                if (RequestStartDate == TaskStartDate)
                {
                    TaskStartDate = TaskStartDate.Add(TaskStartTime);
                    RequestStartDate = RequestStartDate.Add(RequestStartTime);
                    totalResponseTime = (TaskStartDate - RequestStartDate).TotalMinutes;
                }
                else
                {
                    TaskStartDate = TaskStartDate.Add(TaskStartTime);
                    DateTime RunningDateTemp = RequestStartDate.Add(RequestStartTime);
                    TimeSpan EmptyTime = new TimeSpan(0, 0, 0);
                    int iCounter = 0;
                    DateTime RunningDateTime1 = RunningDateTemp;

                    // A request that comes after its task is measured the other way round and
                    // negated, which gives a negative number of hours.
                    if (DateTime.Compare(RunningDateTime1, TaskStartDate) > 0)
                    {
                        totalResponseTime = -1 * MILL_CalculateResponseTime(EndTime, EndDate, RunningTime, RunningDate);
                        return totalResponseTime;
                    }

                    // RunningDateTime1 is the loop cursor and RunningDateTemp is the point from
                    // which minutes are counted; the loop ends once the cursor reaches the task's
                    // start.
                    while (DateTime.Compare(RunningDateTime1, TaskStartDate) < 0)
                    {
                        // Reset the time
                        iCounter++;
                        // After the first pass, counting restarts on the next calendar day at
                        // BeginWorkDay's hour and minute, with seconds dropped; the first pass
                        // counts from the request time itself.
                        if (iCounter > 1)
                        {
                            DateTime dtmTime = DateTime.MinValue;
                            dtmTime = dtmTime.Add(BeginWorkDay);
                            TimeSpan ts = new TimeSpan(Convert.ToInt32(dtmTime.Hour),
                                                       Convert.ToInt32(dtmTime.Minute),
                                                       0);
                            dtmTime = dtmTime.Date + ts;
                            RunningDateTemp = RunningDateTemp.AddDays(1);
                            RunningDateTemp = RunningDateTemp.Date + ts;
                        }

                        // On the task's own date, the minutes up to the task are added without any
                        // holiday or work-week check, and the cursor moves a day on so the loop
                        // ends. A task that starts before BeginWorkDay finds the cursor already
                        // past it, so its own day adds nothing.
                        if (RunningDateTemp.Date == TaskStartDate.Date)
                        {
                            TimeSpan timeDiff = TaskStartDate - RunningDateTemp;
                            totalResponseTime += timeDiff.TotalMinutes;
                            RunningDateTime1 = RunningDateTime1.AddDays(1);
                        }
                        else
                        {
                            
                            // Earlier days count only when they are not holidays and fall within
                            // the work-week range.
                            if (!IsHoliday(RunningDateTemp.Date))
                            {
                                
                                if ((int)RunningDateTemp.DayOfWeek + 1 >= BeginWorkWeek && !((int)RunningDateTemp.DayOfWeek + 1 > EndWorkWeek))
                                {
                                    // A start before opening time is moved to opening time; a
                                    // start after closing time falls to the else branch and adds
                                    // nothing for that day.
                                    if (RunningDateTemp.TimeOfDay < BeginWorkDay)
                                        RunningDateTemp = RunningDateTemp.Date + BeginWorkDay;
                                    if (RunningDateTemp.TimeOfDay >= BeginWorkDay && RunningDateTemp.TimeOfDay <= EndWorkDay)
                                    {
                                        DateTime RunningDateTime3 = DateTime.MinValue;
                                        RunningDateTime3 = RunningDateTemp.Date;
                                        RunningDateTime3 = RunningDateTime3.Add(EndWorkDay);
                                        TimeSpan timeDiff = RunningDateTime3 - RunningDateTemp;
                                        totalResponseTime += timeDiff.TotalMinutes;
                                        RunningDateTime1 = getNextDay(RunningDateTime1);
                                    }
                                    else
                                    {
                                        RunningDateTime1 = getNextDay(RunningDateTime1);
                                    }

                                }
                                else
                                {
                                    RunningDateTime1 = getNextDay(RunningDateTime1);
                                }
                            }
                            else
                            {
                                RunningDateTime1 = getNextDay(RunningDateTime1);
                            }
                        }
                    }
                }
                return totalResponseTime / 60;
            }
            catch (Exception er)
            {
                Program.WriteError(String.Format("Utils.MILL_CalculateResponseTime{0}", er.Message));
                return 0;
            }
        }

        /// <summary>
        /// Returns the day after the given one at BeginWorkDay's hour and minute; with a
        /// BeginWorkDay of 08:30:45 and an input of Monday 16:00, it gives Tuesday 08:30:00. On an
        /// error it logs and returns the parameter as it stands.
        /// </summary>
        static DateTime getNextDay(DateTime RunningDateTemp)
        {
            try
            {
                DateTime dtmTime = DateTime.MinValue;
                dtmTime = dtmTime.Add(BeginWorkDay);
                TimeSpan ts = new TimeSpan(Convert.ToInt32(dtmTime.Hour),
                                           Convert.ToInt32(dtmTime.Minute),
                                           0);
                dtmTime = dtmTime.Date + ts;
                RunningDateTemp = RunningDateTemp.AddDays(1);
                RunningDateTemp = RunningDateTemp.Date + ts;
                return RunningDateTemp;
            }
            catch (Exception er)
            {
                Program.WriteError(String.Format("Utils.getNextDay{0}", er.Message));
                return RunningDateTemp;
            }
        }

        /// <summary>
        /// Reads the work-week range and the working hours from the first TBLOPTIONS row through
        /// the supplied command, keeping only the hour, minute and second of each stored time, and
        /// then fills DayArray. With no row the earlier values stay; errors are logged rather than
        /// thrown.
        /// </summary>
        public static void SetupWorkWeek(OleDbCommand dbCommand)
        {
            int iCounter = 0;
            bool blnIsWorkDay = true;
            DateTime dtmTime = DateTime.Now;
            try
            {
                OleDbDataReader dbrDataReader = db.getDataReader(dbCommand, "SELECT BeginWorkWeek, EndWorkWeek, BeginWorkDay, EndWorkDay FROM TBLOPTIONS");
                dbrDataReader.Read();
                if (dbrDataReader.HasRows)
                {
                    BeginWorkWeek = Convert.ToInt16(dbrDataReader["BeginWorkWeek"]);
                    EndWorkWeek = Convert.ToInt16(dbrDataReader["EndWorkWeek"]);
                    dtmTime = Convert.ToDateTime(dbrDataReader["BeginWorkDay"]);
                    TimeSpan dayBeginTime = new TimeSpan(dtmTime.Hour, dtmTime.Minute, dtmTime.Second);
                    BeginWorkDay = dayBeginTime;
                    dtmTime = Convert.ToDateTime(dbrDataReader["EndWorkDay"]);
                    TimeSpan dayEndTime = new TimeSpan(dtmTime.Hour, dtmTime.Minute, dtmTime.Second);
                    EndWorkDay = dayEndTime;
                }
                dbrDataReader.Close();
                dbrDataReader.Dispose();

                // The slot for BeginWorkWeek is set first; the loop then writes further slots, 1
                // up to and including the slot equal to EndWorkWeek and 0 after it, until the
                // counter returns to BeginWorkWeek.
                DayArray.SetValue(1, BeginWorkWeek);
                iCounter = BeginWorkWeek + 1;
                if (iCounter == 8)
                {
                    iCounter = 0;
                }
                while (iCounter != BeginWorkWeek)
                {
                    if (blnIsWorkDay)
                    {
                        DayArray.SetValue(1, iCounter);
                    }
                    else
                    {
                        DayArray.SetValue(0, iCounter);
                    }
                    if (iCounter == EndWorkWeek)
                    {
                        blnIsWorkDay = Convert.ToBoolean(0);
                    }
                    iCounter++;
                    if (iCounter == 8)
                    {
                        iCounter = 1;
                    }
                    iCounter++;
                }
            }
            catch (Exception er)
            {
                Program.WriteError(String.Format("func_Service.SetupWorkWeek{0}", er.Message));
            }
        }

        /// <summary>
        /// Counts the dates from StartDate to EndDate, inclusive, that are not holidays and fall
        /// within the work-week range; working hours play no part. With a Monday-to-Friday week and
        /// no holidays, Saturday through the following Saturday gives 5. Full date-times are
        /// compared, so a StartDate with a later time than EndDate on the same day gives 0.
        /// </summary>
        public static int getNumberOfWorkDays(DateTime StartDate, DateTime EndDate)
        {
            int iCount = 0;
            for (DateTime date = StartDate; date <= EndDate; date = date.AddDays(1))
            {
                if (!IsHoliday(date.Date))
                {

                    // This uses BeginWorkWeek and EndWorkWeek as stored.
                    if ((int)date.DayOfWeek + 1 >= BeginWorkWeek && !((int)date.DayOfWeek + 1 > EndWorkWeek))
                    {
                        iCount++;
                    }
                }
            }
            return iCount;
        }

        /// <summary>
        /// Update and replace xml keywords with Bill To address details and allow other keywords constant to accept variables keywords.
        /// the keyword replacement should be on the InvoiceID (within the database), Bill To Address and PO Number.
        /// </summary>
        /// <param name="sTransNumber"></param>
        /// <param name="sText"></param>
        /// <param name="sBillTo"></param>
        /// <param name="sShipTo"></param>
        /// <returns>Text</returns>
        public static string ParseKeywords(string sTransNumber, string sText, string sBillTo, string sShipTo)
        {
            // Tokens are replaced in turn, and each of the name, PO and attention values costs one
            // query, which runs even when its token is absent. |BILLTO| needs a pipe directly
            // after BILLTO, so it leaves |BILLTONAME| and |BILLTOATTEN| alone. On null text or a
            // failing lookup, the error is logged and the text is returned with the replacements
            // made so far.
            try
            {
                sText = sText.ToString().Replace("|INVNO|", sTransNumber);
                sText = sText.ToString().Replace("|BILLTO|", sBillTo);
                sText = sText.ToString().Replace("|SHIPTO|", sShipTo);
                sText = sText.ToString().Replace("|BILLTONAME|", db.getDataField2(String.Format("SELECT CompanyName FROM tblCustomers WHERE CustomerID='{0}'", EscapeSql(sBillTo))));
                sText = sText.ToString().Replace("|SHIPTONAME|", db.getDataField2(String.Format("SELECT CompanyName FROM tblCustomers WHERE CustomerID='{0}'", EscapeSql(sShipTo))));
                sText = sText.ToString().Replace("|CUSTOMERPO|", db.getDataField2(String.Format("SELECT strCustomerPO FROM tblInvoice WHERE strInvoiceNumber='{0}'", EscapeSql(sTransNumber))));
                sText = sText.ToString().Replace("|BILLTOATTEN|", db.getDataField2(String.Format("SELECT strAttention FROM tblCustomers WHERE CustomerID='{0}'", EscapeSql(sBillTo))));
                return sText;
            }
            catch (Exception er)
            {
                Program.WriteError(String.Format("Utils.ParseKeywords{0}", er.Message));
                return sText;
            }

        }

        /// <summary>
        /// Checks the reader's fields in order and matches names exactly, case included; a reader
        /// with no fields gives false.
        /// </summary>
        public static bool ColumnExists(System.Data.IDataReader reader, string columnName)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == columnName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only the weekday against the work-week range, not holidays or hours; until
        /// SetupWorkWeek sets the range, every date gives false.
        /// </summary>
        public static bool isWorkingDate(DateTime dtmDate)
        {
            try
            {
                if ((int)dtmDate.DayOfWeek + 1 >= BeginWorkWeek && !((int)dtmDate.DayOfWeek + 1 > EndWorkWeek))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the text after the first UDF_, so Cust_UDF_Color gives Color. Without UDF_,
        /// IndexOf gives -1 and the text from index 3 onward is returned, so ABCDEF gives DEF; null
        /// or text shorter than 3 characters gives an empty string.
        /// </summary>
        public static string getUDFName(string value)
        {
            //UDF_
            String udfName = "";
            try
            {
                int pos1 = value.IndexOf("UDF_");
                udfName = value.Substring(pos1 + 4, value.Length - (pos1 + 4));
            }
            catch (Exception)
            {
                return "";
            }

            return udfName;
        }
    }
}
