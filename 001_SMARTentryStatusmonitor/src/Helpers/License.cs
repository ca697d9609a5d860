/*
 * Checks the product license through the Lic type and exposes the result as flags and display
 * text. The constructor derives a product code from the assembly version, loads the system ID and
 * activation code, and runs GetStatus once so NotValid is set early. After the stored activation
 * code changes, call ReLoadActivationCode before GetStatus so the new code is used.
 */
using System;
using System.Linq;
using System.Reflection;
using SMARTentry_Statusmonitor.Data;
using DormeLin;

namespace SMARTentry_Statusmonitor.Helpers
{
    public class License : ILicense
    {
        private readonly ApplicationDbContext _dbcontext;

        private Lic ActLic;
        private string SysID;
        private string ActivationCode;
        private string ProductCode;
        private bool NotValid;

        public License(ApplicationDbContext ctx)
        {
            _dbcontext = ctx;

            var a = Assembly.GetExecutingAssembly();
            string[] b = a.GetName().Version.ToString().Split('.');

            // Takes characters three and four of the major version, then the minor version padded
            // to two digits. For example, 2021.3.0.0 gives 21 + 03 = 2103. A major version shorter
            // than four characters makes Substring throw.
            this.ProductCode = b[0].Substring(2, 2) + b[1].PadLeft(2, '0');
            this.ReLoadActivationCode();

            _ = this.GetStatus(out _, out _);
        }

        public bool IsDemo()
        {
            // No activation code means demo mode. ReLoadActivationCode turns a missing value into
            // an empty string.
            return ActivationCode == null || ActivationCode == string.Empty;
        }
        public string DemoText()
        {
            if (IsDemo())
            {
                return "&nbsp;&nbsp;DEMO ID: ";
            }

            return string.Empty;
        }
        public void ReLoadActivationCode()
        {
            SysID = LicBase.GetSysID();
            ActivationCode = _dbcontext.Settings.FirstOrDefault()?.ActivationCode ?? string.Empty;
        }
        public bool GetStatus(out string StatusClass, out string Text)
        {
            Text = string.Empty;
            StatusClass = string.Empty;

            try
            {
                if (ActLic == null)
                {
                    ActLic = new Lic();
                }

                int Status;

                bool A = ActLic.AllowStart("", ProductCode, SysID, ActivationCode, out Status);

                string V = ActLic.GetValidUntil(ActivationCode, "yyMMdd");
                if (!string.IsNullOrEmpty(V)) { V = " (gültig bis: " + V + ")"; }

                Text = ActLic.GetTxtByResCode(Status) +" " + V;

                // An allowed start gets text-success, or text-warning when the status code is
                // above 9. A refused start gets text-danger, or text-warning in demo mode.
                if (A)
                {
                    StatusClass = "text-success";
                    if (Status > 9)
                    {
                        StatusClass = "text-warning";
                    }
                }
                else
                {
                    StatusClass = "text-danger";
                    if (IsDemo())
                    {
                        StatusClass = "text-warning";
                    }
                }

                NotValid = !A;

                return A;
            }
            catch (Exception)
            {
                // An exception yields false with empty text and class, and NotValid keeps its
                // earlier value.
                return false;
            }
        }
        public bool IsNotValid()
        {
            return NotValid;
        }
        public object NotValidText()
        {
            if (NotValid)
            {
                return "&nbsp;&nbsp;Die Software funktioniert nicht korrekt!";
            }

            return string.Empty;
        }
    }
}
