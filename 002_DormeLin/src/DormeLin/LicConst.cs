namespace DormeLin
{
    class LicConst
    {
        #region PROGCODES
        public const string PROG_SE_AD = "7D190563-3897-4E97-BD07-54FF66E4D81C";
        public const string PROG_SE_IO = "FFFF0563-3897-4E97-AADD-54FF66E4DDDD";
        public const string PROG_SE_SW = "DD05DD61-3897-4E97-AADD-54FF66E4DDAA";   
        public const string PROG_SE_PR = "AA05DD61-BB97-CC97-DDDD-54FF66E4DDAA";
        public const string PROG_VA_CGM= "AA05DD61-BB97-BB97-FFDD-54FF66E4DDAF";
        public const string PROG_SE_VISIT= "AF05BD61-CB97-AB97-54DD-01FF66E4DDAC";
        public const string PROG_VA_ZM= "AF05BD61-DF97-2E32-5471-01FF66E4B1AC";     
        public const string PROG_VA_TK = "AF05BD61-DF97-FF32-5471-01FF66E4B1BF";
        public const string PROG_SE_SM= "BB05BD61-DF97-AA32-5471-01FF66E4BCCF";
        #endregion

        public const int LIZ_VALID = 1;
        public const int LIZ_VALID_UNTIL = 2;
        public const int LIZ_EXPIRE_NEXT_MONTH = 11;        
        public const int LIZ_NOT_VALID_OR_CORRUPT = 21;
        public const int LIZ_EXPIRED = 22;
        public const int LIZ_VALID_SUPPORT_EXPIRED = 23;
        public const string LIZ_VALID_TEXT = "License is valid";
        public const string LIZ_VALID_UNTIL_TEXT = "License is valid";
        public const string LIZ_VALID_SUPPORT_EXPIRED_TEXT = "License is valid, Update Subscription expired";
        public const string LIZ_EXPIRE_NEXT_MONTH_TEXT = "License is valid, Update Subscription expires next month";
        public const string LIZ_EXPIRED_TEXT = "License expired/invalid";
        public const string LIZ_NOT_VALID_OR_CORRUPT_TEXT = "License is not valid";
        public const string LIZ_UNKNOWN_TEXT = "unknown code";
    }    
}
