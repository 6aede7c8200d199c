using ObvoZo.Cls2D;

namespace ObvoZo.Cls2D
{
	/// <summary>
	/// 矢印型
	/// </summary>
    public class ClsArrow
    {
        /// <summary>
        /// イニシヤル
        /// </summary>
        public const int SwStart = 1;
        /// <summary>
        /// ターミネータ
        /// </summary>
        public const int SwEnd = 2;
        /// <summary>
        /// 矢印表示位置
        /// </summary>
        public int YaSw;
        /// <summary>
        /// 図形共通データ
        /// </summary>
        public ClsElm Em = new ClsElm();
        /// <summary>
        /// 始点
        /// </summary>
        public ClsXYZ Sp = new ClsXYZ();
        /// <summary>
        /// 終点
        /// </summary>
        public ClsXYZ Ep = new ClsXYZ();
        /// <summary>
        /// 矢印の長さ
        /// </summary>
        public double YaLen = 5;
        /// <summary>
        /// 矢印の角度
        /// </summary>
        public double YaAng = 15;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsArrow()
        {
            // Constructor resets to the same defaults as Init, so a new arrow has a 5 length, 15
            // angle and no display position chosen.
            Init();
        }
        /// <summary>
        /// イニシヤル
        /// </summary>
        public void Init()
        {
            // Init restores the arrow length, angle and display switch as well as the points; Set
            // copies the element data, the two points and these arrow values.
            Em.Init();
            Sp.Init();
            Ep.Init();
            YaLen = 5;
            YaAng = 15;
            YaSw = 0;
        }
        /// <summary>
        /// セット
        /// </summary>
        /// <param name="obj"></param>
        public void Set(ClsArrow obj)
        {
            // Set copies YaLen, YaAng and YaSw as well, so a copied arrow takes the source arrow
            // shape and position switch.
            Em.Init();
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            Ep.Set(obj.Ep);
            YaLen = obj.YaLen;
            YaAng = obj.YaAng;
            YaSw = obj.YaSw;
        }
    }
}
