using System;
using System.Windows.Forms;

namespace Tris
{
    /// <summary>
    /// The written intro and help for a sighted player, in place of the spoken ones.
    /// </summary>
    public partial class messageForm : Form
    {
        /// <summary>
        /// tipo 0 shows the intro, answered with Sì (show it again at the next start) or No. Any
        /// other value shows the help, closed with OK.
        /// </summary>
        public messageForm(int tipo)
        {
            InitializeComponent();

            if (tipo == 0)
            {
                Text = "Introduzione";
                testoLbl.Text = "Gioco del tris in modalità single player contro PC." + Environment.NewLine + Environment.NewLine +
                    "Il giocatore e il PC si alternano inserendo un segno (croce per il giocatore, cerchio per il PC) in una delle 9 caselle, " +
                    "cercando di allinearne 3 in orizzontale, verticale o diagonale prima dell'avversario." + Environment.NewLine + Environment.NewLine +
                    "Si può giocare in modalità per vedenti (uso del mouse e modalità silenziosa) o non vedenti (da tastiera e modalità non silenziosa)." + Environment.NewLine + Environment.NewLine +
                    "Control H per l'aiuto." + Environment.NewLine + Environment.NewLine +
                    "Vuoi vedere questa introduzione anche al prossimo avvio?";
                okBtn.Visible = false;
            }
            else
            {
                Text = "Aiuto";
                testoLbl.Text = "Frecce: muoversi nello schema" + Environment.NewLine +
                    "Invio: inserire la croce nella casella selezionata" + Environment.NewLine +
                    "Control T: leggere lo schema del tris" + Environment.NewLine +
                    "Control S: attivare o disattivare la modalità silenziosa" + Environment.NewLine +
                    "Control 1: livello 1" + Environment.NewLine +
                    "Control 2: livello 2" + Environment.NewLine +
                    "Control K: attivare o disattivare l'intro" + Environment.NewLine +
                    "Control N: nuovo gioco" + Environment.NewLine +
                    "Control Q: uscire" + Environment.NewLine +
                    "Control V: versione";
                siBtn.Visible = false;
                noBtn.Visible = false;
            }
        }
    }
}
