// Stand-in for LeanCloud (sign-in and player data service), plain: the error a failed call's Task
// carries, with the service's error code.
using System;

namespace LeanCloud
{
    public class AVException : Exception
    {
        public const int ObjectNotFound = 101;
        public const int UsernameMissing = 200;
        public const int PasswordMissing = 201;
        public const int UsernameTaken = 202;
        public const int UsernamePasswordMismatch = 210;
        public const int UserNotFound = 211;
        public const int SessionMissing = 206;

        public AVException(int iCode, string sMessage) : base(sMessage)
        {
            Code = iCode;
        }

        public int Code { get; private set; }
    }
}
