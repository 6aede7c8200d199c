namespace ObvoZo.NC
{
    /// <summary>
    /// Packs the repeat-cut switches into one code. Set always starts from NC_Rpeat, so every code
    /// it builds lies in 64..79.
    /// </summary>
    public class ClsNcType
    {
        // --------------------------------------
        // CAD_CAM Function
        //   1, Back Cut
        //   2, Middle Modori
        //   3, Direction
        //   4, 1st Cut
        //   5, Opt-01
        //   6, Opt-02
        //   7, Repeart(Fix)
        // for NC Technic

        private const int NC_BackCut = 1;
        /// <summary>
        /// Each flag is a single bit, so they can be summed without overlap. Set adds one flag per
        /// switch that is on.
        /// </summary>
        private const int NC_Modori0 = 2;
        private const int NC_Directn = 4;
        private const int NC_1stCut = 8;
        private const int NC_Opt01 = 16;
        private const int NC_Opt02 = 32;
        private const int NC_Rpeat = 64;

        // Scatter

        public const int NC_2D = 11;   // You must not change this value

        public const int NC_2DRL = 16;
        public const int NC_2DNonOff = 15;

        public const int NC_2DTaper = 21;

        public const int NC_2DRpt01 = 31;   // your define
        public const int NC_2DRpt02 = 32;   // your define
        public const int NC_CtRpt01 = 33;   // your define
        public const int NC_CtRpt02 = 34;   // your define
        public const int NC_CtRpt03 = 35;   // your define

        public const int NC_2DArea1 = 61;


        /// <summary>
        /// These values must equal 64 plus the bits Set would add. For example, Fixed Modori Back
        /// Cut is 64 + 8 + 2 + 1 = 75.
        /// </summary>
        public const int NC_CtRpt11 = 64;  // Normal
        public const int NC_CtRpt12 = 68;     // Symmetry
        public const int NC_CtRpt13 = 65;   // Back Cut
        public const int NC_CtRpt21 = 72;   // Fixed
        public const int NC_CtRpt22 = 76;  // Fixed Symmetry
        public const int NC_CtRpt23 = 73; // Fixed Back Cut
        public const int NC_CtRpt24 = 74; // Fixd Modori
        public const int NC_CtRpt25 = 78; // Fixed Modori Symmetry(N/A)
        public const int NC_CtRpt26 = 75; // Fixed Modori Back Cut

        // ------------------------ Set

        public int Sw1stCut;
        public int SwDirection;
        public int SwModoriLen;
        public int SwBackCut;
        public int NcType;


        public ClsNcType() 
        { 
            Init();
        }
    
        public void Init() 
        {
            Sw1stCut = 0;
            SwDirection = 0;
            SwModoriLen = 0;
            SwBackCut = 0;
            NcType = 0;
        }

        // -----------------
        public ClsNcType GetCondition( int cc )
        {
            ClsNcType objR = new ClsNcType();
            // Codes 31 to 35 get the same switch patterns as 64, 68 and 65. A code not listed here
            // calls no Set.
            if( cc == NC_CtRpt01 ) Set( 0, 0, 0, 0 ); // Normal

            if (cc == NC_CtRpt02) Set(0, 1, 0, 0);     // Symmetry

            if (cc == NC_CtRpt03) Set(0, 0, 0, 1);      // back Cut

            if (cc == NC_CtRpt11) Set(0, 0, 0, 0);      // Normal

            if (cc == NC_CtRpt12) Set(0, 1, 0, 0);      // Symmetry

            if (cc == NC_CtRpt13) Set(0, 0, 0, 1);      // back Cut

            if (cc == NC_CtRpt21) Set(1, 0, 0, 0);      // Fixed

            if (cc == NC_CtRpt22) Set(1, 1, 0, 0);      // Fixed Symmetry

            if (cc == NC_CtRpt23) Set(1, 0, 0, 1);      // Fixed Back Cut

            if (cc == NC_CtRpt24) Set(1, 0, 1, 0);      // Fixd Modori

            if (cc == NC_CtRpt25) Set(1, 1, 1, 0);      // Fixed Modori Symmetry(N/A)

            if (cc == NC_CtRpt26) Set(1, 0, 1, 1);      // Fixed Modori Back Cut


            return objR;

        }
    
        public void Set( int Cut1st,
            int SwDirect, int SwModori, int SwBack ) 
        {
            Sw1stCut = Cut1st;
            SwDirection = SwDirect;
            SwModoriLen = SwModori;
            SwBackCut = SwBack;

            // Any switch above zero turns its bit on, and zero or negative leaves it off. For
            // example, Set(1, 1, 0, 0) gives 64 + 8 + 4 = 76, which is NC_CtRpt22.
            int cc = NC_Rpeat;

            if (Sw1stCut > 0) cc += NC_1stCut;
            if (SwDirection > 0) cc += NC_Directn;
            if (SwModoriLen > 0) cc += NC_Modori0;
            if (SwBackCut > 0) cc += NC_BackCut;

            NcType = cc;

        }
    
        /// <summary>
        /// This also overwrites the four switches and NcType of this instance.
        /// </summary>
        public int GetNcType(int Cut1st,
            int SwDirect, int SwModori, int SwBack )
        {
            Set(Cut1st , SwDirect, SwModori, SwBack);

            return NcType;
        }



    }
}
