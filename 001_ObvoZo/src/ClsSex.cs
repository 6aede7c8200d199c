/*
 * Stores a sex code as -1, 0 or 1 and converts it to and from the Japanese characters 男 (male) and
 * 女 (female), or to English words.
 */
using System;

namespace ObvoZo
{
    public class ClsSex
    {
        public const int None = -1;
        public const int Male = 0;
        public const int Female = 1;

        public int Sex = None;


        public ClsSex(){}
    
        public void Init() 
        {
            Sex = None;
        }

        /// <summary>
        /// Any value other than Male or Female, including out-of-range numbers, is stored as None.
        /// </summary>
        public void Set( int sex ) 
        {
            switch (sex)
            {
                case Male:
                    Sex = Male;
                    break;
                case Female:
                    Sex = Female;
                    break;
                default:
                    Sex = None;
                    break;
            }

        }

        public string GetSex()
        {
            string str = "?";
            switch( Sex )
            {
                case Male: str = "男"; break;
                case Female: str = "女"; break;
            }
            return str;
        }

        /// <summary>
        /// Converts the given code, not the stored Sex; unknown codes give "?".
        /// </summary>
        public string GetSex( int cf )
        {
            string str = "?";
            switch (cf)
            {
                case Male: str = "男"; break;
                case Female: str = "女"; break;
            }

            return str;
        }



        /// <summary>
        /// Only an exact "女" gives Female. Anything else, even "?" or an empty string, gives Male,
        /// and a null str throws on Equals.
        /// </summary>
        public int GetSex(string str) 
        {
            int sex = Male;
            if( str.Equals("女")) sex = Female;
            return sex;
        }

        public string GetSexEnglish()
        {
            string str = "None";
            switch (Sex)
            {
                case Male: str = "Male"; break;
                case Female: str = "Female"; break;
            }
            return str;
        }

    
    }
}
