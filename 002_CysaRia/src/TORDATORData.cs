/*
 * Serializable record of a pass total and two six-slot grade arrays, with the public parameterless
 * constructor that XmlSerializer requires.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CysaRia
{
    [Serializable]
    public class TORDATORData
    {
        private int totalpasstimes;

        public int Totalpasstimes
        {
            get { return totalpasstimes; }
            set { totalpasstimes = value; }
        }
        
        public int[] challenge_last_grades = new int[6];
        public int[] challenge_best_grades = new int[6];

        public TORDATORData() { }
    }

    
}
