/*
 * Pairs an integer state, which starts at -1, with an NC text string; Set replaces both values in
 * one call.
 */
using System;
using System.Collections;
using System.Threading;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsNC
{
    class ClsNcStateStr{

        public int state = -1;
        public String strNc = "";

        public void Set(int cf, String str) {

            state=cf;
            strNc = str;

        }

   }
}
