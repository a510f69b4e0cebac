using System.Collections.Generic;
using CysaRia;

namespace TORDATOR
{
    /// <summary>
    /// 挑战关卡参数
    /// </summary>
    public struct Challenge_Param
    {
        public string name;
        public string intr;         //说明
        public int passgrade;       //合格分数
        public int passtimes;       //晋级需要的合格次数
        public int nodetotal;       //音符总数
        public int speed;           //每分钟音符数
        public int ng, wg, sg;      //每个音符的得分, 每次错误和每秒钟扣的分
        public List<StaffPitch> knowScope;
        public bool accidental;     //是否有变音记号
        public bool clef;           //是否有调号

        /// <summary>
        /// 成绩: 音符总数×ng − 错误次数×wg − 用时(秒)×sg
        /// </summary>
        public int formula(int wrongs, int seconds)
        {
            // With the first level's values, 50 notes, 2 wrong answers and 100 seconds give 50×60
            // − 2×50 − 100×10 = 1900. The result can fall below zero.
            return nodetotal * ng - wrongs * wg - seconds * sg;
        }
    }
}
