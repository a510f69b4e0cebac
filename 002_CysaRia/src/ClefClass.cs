/*
 * Keeps one shared clef setting and, each time it is set, rebuilds a shared list of staff pitches
 * and a boolean flag from it. Assigning the Clef property is the only path that refreshes both:
 * the setter stores the value, then calls setStaffPitchList and setSorF, which each read the
 * stored field. Both derived values split clefs into two families at Clef._Bb. The pitch list
 * grows by whole groups the further a clef lies along its family in the enum.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CysaRia
{
    public static class ClefClass
    {
        /// <summary>
        /// Stays false until Clef is first assigned; after that it is true for clefs below _Bb and
        /// false from _Bb upward.
        /// </summary>
        public static bool sorF;   
        /// <summary>
        /// The same list instance is cleared and refilled on every Clef change, so code that holds
        /// this reference sees the new pitches without reading the field again.
        /// </summary>
        public static List<StaffPitch> staffPitchList = new List<StaffPitch>();
        #region 属性
        /// <summary>
        /// Starts at Clef.Null; neither the list nor sorF is computed until the setter runs.
        /// </summary>
        private static Clef clef = Clef.Null;
        public static Clef Clef
        {
            get { return ClefClass.clef; }
            set
            {
                // The field must be stored before the two calls below, because both read it
                // instead of taking a parameter.
                ClefClass.clef = value;
                setStaffPitchList();
                setSorF();
            }
        }
        #endregion

        #region 方法

        // 根据五线谱上的类型生成这个类型下的范围内的音高列表
        private static void setStaffPitchList()
        {
            // Clearing first keeps groups from an earlier clef from piling up; the groups added
            // below share no pitches, so the list never holds duplicates.
            staffPitchList.Clear();
            // Relies on enum order. Clefs below _Bb form the first branch, with _F, _C, _G, _D,
            // _A, _E, _B ascending. Each one adds its own pitches and every earlier group. For
            // example, _G gives the F, C and G groups, 5+6+5 = 16 entries.
            if (clef < Clef._Bb)
            {
                if (clef >= Clef._F)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { 
                        StaffPitch._F, StaffPitch.f, StaffPitch.f1, StaffPitch.f2, StaffPitch.f3
                    });
                }
                if (clef >= Clef._C)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._C, StaffPitch.c,
                        StaffPitch.c1,StaffPitch.c2,StaffPitch.c3,StaffPitch.c4});
                }
                if (clef >= Clef._G)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._G, StaffPitch.g,
                        StaffPitch.g1,StaffPitch.g2,StaffPitch.g3});
                }
                if (clef >= Clef._D)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._D, StaffPitch.d,
                        StaffPitch.d1,StaffPitch.d2,StaffPitch.d3});
                }
                if (clef >= Clef._A)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._A, StaffPitch.a,
                        StaffPitch.a1,StaffPitch.a2,StaffPitch.a3});
                }
                if (clef >= Clef._E)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._E, StaffPitch.e,
                        StaffPitch.e1,StaffPitch.e2,StaffPitch.e3});
                }
                if (clef >= Clef._B)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._B, StaffPitch.b,
                        StaffPitch.b1,StaffPitch.b2,StaffPitch.b3});
                }
            }
            else
            {
                // Each passing check appends a group of natural pitches, StaffPitch._E for _Eb and
                // so on, so the list is built in B, E, A, D, G, C, F order, the reverse of the
                // first branch.
                if (clef >= Clef._Bb)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { 
                        StaffPitch._B, StaffPitch.b, StaffPitch.b1, StaffPitch.b2, StaffPitch.b3
                    });
                }
                if (clef >= Clef._Eb)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._E  , StaffPitch.e,
                        StaffPitch.e1,StaffPitch.e2,StaffPitch.e3});
                }
                if (clef >= Clef._Ab)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._A, StaffPitch.a,
                        StaffPitch.a1,StaffPitch.a2,StaffPitch.a3});
                }
                if (clef >= Clef._Db)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._D, StaffPitch.d,
                        StaffPitch.d1,StaffPitch.d2,StaffPitch.d3});
                }
                if (clef >= Clef._Gb)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._G, StaffPitch.g,
                        StaffPitch.g1,StaffPitch.g2,StaffPitch.g3});
                }
                if (clef >= Clef._Cb)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { StaffPitch._C, StaffPitch.c,
                        StaffPitch.c1,StaffPitch.c2,StaffPitch.c3,StaffPitch.c4});
                }
                if (clef >= Clef._Fb)
                {
                    staffPitchList.AddRange(new List<StaffPitch>() { 
                        StaffPitch._F, StaffPitch.f, StaffPitch.f1, StaffPitch.f2, StaffPitch.f3
                    });
                }
            }
        }
        private static void setSorF()
        {
            // Uses the same _Bb split as the pitch list.
            if(clef<Clef._Bb)
            {
                sorF = true;//高
            }
            else
            {
                sorF = false;//低
            }
        }
        #endregion

    }
}
