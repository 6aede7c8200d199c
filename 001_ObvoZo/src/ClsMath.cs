using System;

namespace ObvoZo
{
    /// <summary>
    /// 数学定数
    /// </summary>
    public class ClsMath
    {
        // 2π
        public const double TPI = Math.PI * 2;
    }
}
