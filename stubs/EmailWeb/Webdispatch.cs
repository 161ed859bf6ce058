// Stand-in for the application's EmailWeb assembly, which is not part of this project: only the
// billing-method values that CustomerCommon compares with (1 print, 2 e-mail, 3 fax, as
// CustomerService spells them out).
namespace EmailWeb
{
    public class Webdispatch
    {
        public enum BillingMethod
        {
            Print = 1,
            Email = 2,
            Fax = 3
        }
    }
}
