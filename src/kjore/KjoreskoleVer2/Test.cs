/*
 * One quiz question with four alternatives. RettSvar and Svar hold alternative numbers 1–4, and a
 * Svar of 0 means unanswered.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace KjoreskoleVer2
{
    public class Test
    {
        internal string Sporsmol;
        internal string Alt1;
        internal string Alt2;
        internal string Alt3;
        internal string Alt4;
        internal int RettSvar;
        internal int Svar;
    }
}
