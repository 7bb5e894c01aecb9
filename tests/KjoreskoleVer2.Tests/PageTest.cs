using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Silverlight;
using Xunit;

namespace KjoreskoleVer2.Tests
{
    // Drives App in the stand-in host as a user does at the start command.
    public class PageTest
    {
        // What the host printed after the last command.
        static string Kjor(params string[] kommandoer)
        {
            StringWriter ut = new StringWriter();
            Host host = new Host(ut);
            host.Start(typeof(App));
            foreach (string kommando in kommandoer)
            {
                // Clearing the buffer before each command keeps only the last screen; with no
                // commands, the start screen printed by Start is what comes back.
                ut.GetStringBuilder().Clear();
                host.Command(kommando);
            }
            return ut.ToString();
        }

        [Fact]
        public void StartViserForsteSporsmol()
        {
            string skjerm = Kjor();
            Assert.StartsWith("<Page>\n1 av 3\nHvor gjelder forbudsskilt hvis ikke annet er oppgitt?\n", skjerm);
            Assert.Contains("4 ( ) Strekningen fra 50 meter etter skiltet til 350 meter etter skiltet.", skjerm);
            Assert.Contains("<ForbudAnimasjon Storyboard1: Active>", skjerm);
        }

        [Fact]
        public void NesteOgForrigeBeholderSvarene()
        {
            // One Neste is enough to show the second question's component with its storyboard
            // running.
            Assert.Contains("<Unnastyring storyRatt: Active>", Kjor("6"));

            string skjerm = Kjor("6", "6", "6");
            Assert.Contains("3 av 3", skjerm);
            Assert.Contains("<Fareskilt StorySnuskilt: Active>", skjerm);

            // Checks 1, then 3, goes to question 2 and checks 2, then presses Forrige twice; the
            // second Forrige leaves the page on the first question, where 3 is still the only
            // checked alternative.
            skjerm = Kjor("1", "3", "6", "2", "5", "5");
            Assert.Contains("1 av 3", skjerm);
            Assert.Contains("1 ( ) Fra skiltet og til skiltet blir opphevet.", skjerm);
            Assert.Contains("3 (x) Fra skiltet til nærmeste vegkryss.", skjerm);

            Assert.Contains("2 (x) Brems, kobling ned, styr unna, slipp brems.", Kjor("6", "2", "5", "6"));
        }

        [Fact]
        public void FerdigGirResultatet()
        {
            // 2 right out of 3 is expected as 66 percent, so the percentage is truncated rather
            // than rounded to 67.
            string resultat = string.Join("\r\n",
                "På spørsmål 1 var riktig svar 3. Du svarte 3",
                "På spørsmål 2 var riktig svar 2. Du svarte 2",
                "På spørsmål 3 var riktig svar 2. Du svarte 1",
                "",
                "Du fikk  2 rette og 1 var feil, dvs 66 prosent er riktig");
            string skjerm = Kjor("3", "6", "2", "6", "1", "7");
            Assert.Contains(resultat, skjerm);
            Assert.Contains("5 [Forrige] disabled", skjerm);
            Assert.Contains("6 [Neste] disabled", skjerm);

            // Once Neste is disabled, Ferdig no longer takes the checked alternative as an answer.
            Assert.Contains(resultat, Kjor("3", "6", "2", "6", "1", "7", "2", "7"));
        }

        [Fact]
        public void UhandtertFeilGaarTilSidenMedEval()
        {
            TextWriter konsoll = Console.Error;
            StringWriter side = new StringWriter();
            StringWriter ut = new StringWriter();
            Console.SetError(side);
            try
            {
                Host host = new Host(ut);
                host.Start(typeof(App));
                Button neste = (Button)((Page)Application.Current.RootVisual).FindName("btnNeste");
                neste.Click += delegate { throw new InvalidOperationException("Testfeil"); };
                ut.GetStringBuilder().Clear();
                host.Command("6");
            }
            finally
            {
                Console.SetError(konsoll);
            }
            Assert.Contains("throw new Error(\"Unhandled Error in Silverlight 2 Application Testfeil\\n", side.ToString());
            // The screen still moves on to question 2: Neste's own handler ran before the throwing
            // one, and because the exception was marked handled, the host went on to print.
            Assert.Contains("2 av 3", ut.ToString());
        }
    }
}
