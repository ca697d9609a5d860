using System;
using System.Text.RegularExpressions;

namespace DormeLin
{
    class Lic
    {   
        public string _SystemKeyHash;        
        public string _ValidUntil;
        public bool _IgnoreValidUntilByOldVersion;

        public Lic()
        {
        }

        #region private Methods
        private string getLicenceFromLicObj()
        {
            System.Random rd = new Random();

            string liz = this._SystemKeyHash + rd.Next(16).ToString(PageCache.GetPage(1604953206)) + int.Parse(this._ValidUntil.Substring(2, 2)).ToString(PageCache.GetPage(1604953214)) + rd.Next(16).ToString(PageCache.GetPage(1604953206)) +
                int.Parse(this._ValidUntil.Substring(0, 2)).ToString(PageCache.GetPage(1604953214)) + rd.Next(16).ToString(PageCache.GetPage(1604953206)) + (this._IgnoreValidUntilByOldVersion ? PageCache.GetPage(1604953199) : PageCache.GetPage(1604953191));

            liz += getLizenzCivKey(liz);

            return liz;
        }

        private void setLicObjFromLicence(string licence)
        {
            this._SystemKeyHash = licence.Substring(0, 32);

            string y = Int32.Parse(licence.Substring(36, 2), System.Globalization.NumberStyles.HexNumber).ToString().PadLeft(2, '0');
            string m = Int32.Parse(licence.Substring(33, 2), System.Globalization.NumberStyles.HexNumber).ToString().PadLeft(2, '0');

            this._ValidUntil = y + m;

            this._IgnoreValidUntilByOldVersion = licence.Substring(39, 1) == PageCache.GetPage(1604953199);
        }

        private string getLizenzCivKey(string sortedSerial)
        {
            char[] charArray = sortedSerial.ToCharArray();
            int csSum = 0;

            foreach (char character in charArray)
            {
                csSum += Int32.Parse(character.ToString(), System.Globalization.NumberStyles.HexNumber);
            }

            return csSum.ToString(PageCache.GetPage(1604953175));
        }

        private string geHostIDByOption(string productCode, string serverID)
        {
            if (serverID.Length <= 10)
                return string.Empty;

            if (productCode == PageCache.GetPage(1604953180))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953131)) + PageCache.GetPage(1604953105));

            if (productCode == PageCache.GetPage(1604953119))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953322)) + PageCache.GetPage(1604953296));

            if (productCode == PageCache.GetPage(1604953310))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953253)) + PageCache.GetPage(1604953235));

            if (productCode == PageCache.GetPage(1604953241))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953444)) + PageCache.GetPage(1604953426));

            if (productCode == PageCache.GetPage(1604953432))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953383)) + PageCache.GetPage(1604953389));

            if (productCode == PageCache.GetPage(1604953371))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953574)) + PageCache.GetPage(1604953580));

            if (productCode == PageCache.GetPage(1604953562))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953505)) + PageCache.GetPage(1604953519));

            if (productCode == PageCache.GetPage(1604953493))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953696)) + PageCache.GetPage(1604953710));

            if (productCode == PageCache.GetPage(1604953684))
                return LicBase.getMd5Hash(serverID.Insert(3, PageCache.GetPage(1604953635)) + PageCache.GetPage(1604953641));

            return string.Empty;
        }
        

        private bool isLicenceValidLogical(string licence)
        {
            if (string.IsNullOrEmpty(licence))
                return false;

            if (licence.Length != 44)
                return false;

            if (licence.Substring(40, 4) != getLizenzCivKey(licence.Substring(0, 40)))
                return false;

            return true;
        }
        #endregion

        #region public Methods
        public bool AllowStart(string productCode, string age, string serverID, string licence, out int liValidRes)
        {
            if (! isLicenceValidLogical(licence))
            {
                liValidRes = LicConst.LIZ_NOT_VALID_OR_CORRUPT;
                return false;
            }

            setLicObjFromLicence(licence);

            if (geHostIDByOption(productCode, serverID) != this._SystemKeyHash)
            {
                liValidRes = LicConst.LIZ_NOT_VALID_OR_CORRUPT;
                return false;
            }

            int iValidUntil = Convert.ToInt32(this._ValidUntil);

            bool bAllowStart = false;
            int iAge = Convert.ToInt32(age);
            int iActPeriod;

            iActPeriod = Convert.ToInt32(DateTime.Now.Year.ToString().Substring(2, 2).PadLeft(2, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0'));

            if (iValidUntil == 9999)
            {
                liValidRes = LicConst.LIZ_VALID;
                return true;
            }
            else
                liValidRes = LicConst.LIZ_VALID_UNTIL;

            if (iValidUntil < iActPeriod)
            {
                liValidRes = LicConst.LIZ_EXPIRED;

                #region ignore valid until by old version?
                if( this._IgnoreValidUntilByOldVersion == true && iValidUntil >= iAge )
                {
                    bAllowStart = (iValidUntil >= iAge);
                    if (bAllowStart == true)
                        liValidRes = LicConst.LIZ_VALID_SUPPORT_EXPIRED;
                }
                #endregion

                return bAllowStart;
            }
            else
            {
                if (iValidUntil == iActPeriod)
                {
                    liValidRes = LicConst.LIZ_EXPIRE_NEXT_MONTH;
                }
            }
            return true;
        }

        public string GetLizenzByCode(string productCode, string age, string cValidUntil, bool ignoreValidUntilByOldVersion = false)
        {
            this._SystemKeyHash = geHostIDByOption(productCode, age);

            Regex dateMonthValidator = new Regex(PageCache.GetPage(1604953623));

            if ((this._SystemKeyHash != string.Empty) && dateMonthValidator.IsMatch(cValidUntil))
            {
                this._ValidUntil = cValidUntil;
                if (this._ValidUntil.Length == 6)
                {
                    this._ValidUntil = cValidUntil.Substring(2, 4);
                }
                this._IgnoreValidUntilByOldVersion = ignoreValidUntilByOldVersion;
                return getLicenceFromLicObj();
            }

            return String.Empty;
        }

        /// <summary>
        /// Gibt den Usertext zum Ergebniscode zurück
        /// </summary>
        /// <param name="liValidRes"></param>
        /// <returns></returns>
        public string GetTxtByResCode(int liValidRes)
        {
            if (liValidRes == LicConst.LIZ_VALID) return PageCache.GetPage(1604953604);
            if (liValidRes == LicConst.LIZ_VALID_UNTIL) return PageCache.GetPage(1604953604);
            if (liValidRes == LicConst.LIZ_VALID_SUPPORT_EXPIRED) return PageCache.GetPage(1604953855);
            if (liValidRes == LicConst.LIZ_EXPIRE_NEXT_MONTH) return PageCache.GetPage(1604953779);
            if (liValidRes == LicConst.LIZ_EXPIRED) return PageCache.GetPage(1604953970);
            if (liValidRes == LicConst.LIZ_NOT_VALID_OR_CORRUPT) return PageCache.GetPage(1604953964);
            return PageCache.GetPage(1604953931);
        }

        /// <summary>
        /// Gibt das bis-Datum der Lizenz formatiert zurück.
        /// </summary>
        /// <param name="sLiz"></param>
        /// <param name="format">Datumsformat</param>
        /// <returns></returns>
        public string GetValidUntil(string sLiz, string format = "yyMM")
        {
            if (! isLicenceValidLogical(sLiz))
            {
                return String.Empty;
            }
            setLicObjFromLicence(sLiz);
            if (this._ValidUntil != PageCache.GetPage(1604953918))
            {
                DateTime oDate = new DateTime(2000 + Int32.Parse(this._ValidUntil.Substring(0, 2)), Int32.Parse(this._ValidUntil.Substring(2, 2)), 1, 0, 0, 0);
                return String.Format(PageCache.GetPage(1604953893) + format + PageCache.GetPage(1604953875), oDate);
            }
            return String.Empty;
        }

        #endregion
    }

}
