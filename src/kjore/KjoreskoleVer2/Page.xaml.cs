/*
 * Runs a three-question quiz. On load it fills SporsmolTab, then shows one question at a time with
 * four radio-button alternatives and a matching animation control. The Next and Previous handlers
 * first store the checked alternative as the current question's answer, then move tabnr and
 * redisplay, so answers survive navigation. The finish handler stores the last selection and
 * replaces the animation with a text summary comparing each answer with the correct one. It then
 * disables navigation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace KjoreskoleVer2
{
    public partial class Page : UserControl
    {
        /// <summary>
        /// AntSporsmol must equal the length of SporsmolTab, because the loops and the percentage
        /// both use it.
        /// </summary>
        int AntSporsmol = 3;
        Test[] SporsmolTab = new Test[3];
        /// <summary>
        /// Index of the question on screen, kept between 0 and AntSporsmol - 1 by the navigation
        /// handlers.
        /// </summary>
        int tabnr = 0;

        public Page()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RettSvar numbers alternatives from 1 to match rb1–rb4. Svar starts at 0, so an untouched
        /// question never counts as correct.
        /// </summary>
        private void FyllSporsmolTab()
        {
            SporsmolTab[0] = new Test();
            SporsmolTab[0].Sporsmol = "Hvor gjelder forbudsskilt hvis ikke annet er oppgitt?";
            SporsmolTab[0].Alt1 = "Fra skiltet og til skiltet blir opphevet.";
            SporsmolTab[0].Alt2 = "Fra skiltet og 250 meter fremover.";
            SporsmolTab[0].Alt3 = "Fra skiltet til nærmeste vegkryss.";
            SporsmolTab[0].Alt4 = "Strekningen fra 50 meter etter skiltet til 350 meter etter skiltet.";
            SporsmolTab[0].RettSvar = 3;
            SporsmolTab[0].Svar = 0;


            SporsmolTab[1] = new Test();
            SporsmolTab[1].Sporsmol = "Hvordan foretar du best mulig bremsing og unnastyring?";
            SporsmolTab[1].Alt1 = "Kobling ned, brems, slipp brems, styr unna.";
            SporsmolTab[1].Alt2 = "Brems, kobling ned, styr unna, slipp brems.";
            SporsmolTab[1].Alt3 = "Fra skiltet til nærmeste vegkryss.";
            SporsmolTab[1].Alt4 = "Kobling ned, brems, styr unna, slipp brems.";
            SporsmolTab[1].RettSvar = 2;
            SporsmolTab[1].Svar = 0;

            SporsmolTab[2] = new Test();
            SporsmolTab[2].Sporsmol = "Hva betyr dette fareskiltet?";
            SporsmolTab[2].Alt1 = "Innsnerving på begge sider av vegen.";
            SporsmolTab[2].Alt2 = "Innsnerving på høyre side.";
            SporsmolTab[2].Alt3 = "Svak vegskulder.";
            SporsmolTab[2].Alt4 = "Overgang fra to til ett felt.";
            SporsmolTab[2].RettSvar = 2;
            SporsmolTab[2].Svar = 0;
        }

        private void VisSporsmol(int nr)
        {
            // Shows a one-based position; for example, tabnr 0 gives "1 av 3".
            lblSporsmolnr.Text = (tabnr + 1).ToString() + " av " + AntSporsmol.ToString();
            lblSporsmol.Text = SporsmolTab[nr].Sporsmol;
            rb1.Content = SporsmolTab[nr].Alt1;
            rb2.Content = SporsmolTab[nr].Alt2;
            rb3.Content = SporsmolTab[nr].Alt3;
            rb4.Content = SporsmolTab[nr].Alt4;
            // Radio state is restored from SporsmolTab[tabnr] while the texts come from nr, so
            // every caller passes the current tabnr. A Svar of 0 leaves all four unchecked.
            if (SporsmolTab[tabnr].Svar == 1) rb1.IsChecked = true; else rb1.IsChecked = false;
            if (SporsmolTab[tabnr].Svar == 2) rb2.IsChecked = true; else rb2.IsChecked = false;
            if (SporsmolTab[tabnr].Svar == 3) rb3.IsChecked = true; else rb3.IsChecked = false;
            if (SporsmolTab[tabnr].Svar == 4) rb4.IsChecked = true; else rb4.IsChecked = false;

            // A new animation control is created on every display, so revisiting a question
            // replays its animation.
            switch (nr)
            {
                case 0:
                    ContentControlAnimasjon.Content = new ForbudAnimasjon();
                    break;
                case 1:
                    ContentControlAnimasjon.Content = new Unnastyring();
                    break;
                case 2:
                    ContentControlAnimasjon.Content = new Fareskilt();
                    break;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The table must be filled before the first display reads from it.
            FyllSporsmolTab();
            VisSporsmol(0);
        }

        private void btnNeste_Click(object sender, RoutedEventArgs e)
        {
            // The first checked button wins. If none is checked, Svar keeps its earlier value.
            if (rb1.IsChecked == true)
                SporsmolTab[tabnr].Svar = 1;
            else if (rb2.IsChecked == true)
                SporsmolTab[tabnr].Svar = 2;
            else if (rb3.IsChecked == true)
                SporsmolTab[tabnr].Svar = 3;
            else if (rb4.IsChecked == true)
                SporsmolTab[tabnr].Svar = 4;

            // On the last question the index stays put and the same question is shown again.
            if (tabnr < AntSporsmol - 1) tabnr++;
            VisSporsmol(tabnr);
        }

        private void btnForrige_Click(object sender, RoutedEventArgs e)
        {
            if (rb1.IsChecked == true)
                SporsmolTab[tabnr].Svar = 1;
            else if (rb2.IsChecked == true)
                SporsmolTab[tabnr].Svar = 2;
            else if (rb3.IsChecked == true)
                SporsmolTab[tabnr].Svar = 3;
            else if (rb4.IsChecked == true)
                SporsmolTab[tabnr].Svar = 4;

            // At the first question the index stays at 0 and that question is redrawn.
            if (tabnr > 0) tabnr--;
            VisSporsmol(tabnr);
        }

        private void btnFerdig_Click(object sender, RoutedEventArgs e)
        {

            int i, rette = 0, feile = 0, prosent;

            // After a finish both navigation buttons are disabled, so a repeated click skips
            // saving and just rebuilds the summary from the stored answers.
            if (btnNeste.IsEnabled)
            {
                if (rb1.IsChecked == true)
                    SporsmolTab[tabnr].Svar = 1;
                else if (rb2.IsChecked == true)
                    SporsmolTab[tabnr].Svar = 2;
                else if (rb3.IsChecked == true)
                    SporsmolTab[tabnr].Svar = 3;
                else if (rb4.IsChecked == true)
                    SporsmolTab[tabnr].Svar = 4;
            }

            // The content becomes an empty string, so each loop pass appends a text line to it. An
            // unanswered question is reported as answer 0.
            ContentControlAnimasjon.Content = "";
            for (i = 0; i < AntSporsmol; i++)
            {
                if (SporsmolTab[i].Svar == SporsmolTab[i].RettSvar) rette++;
                else feile++;
                ContentControlAnimasjon.Content = ContentControlAnimasjon.Content +
                    "På spørsmål " + (i + 1).ToString() + " var riktig svar " + SporsmolTab[i].RettSvar.ToString() +
                    ". Du svarte " + SporsmolTab[i].Svar.ToString() + "\r\n";
            }
            // Integer division truncates: 2 right out of 3 gives 200 / 3 = 66 percent.
            prosent = rette * 100 / AntSporsmol;
            ContentControlAnimasjon.Content = ContentControlAnimasjon.Content +
                                              "\r\nDu fikk  " + rette.ToString() + " rette og " + feile.ToString() +
                                              " var feil, dvs " + prosent.ToString() + " prosent er riktig";
            btnForrige.IsEnabled = false;
            btnNeste.IsEnabled = false;
        }
    }
}
