/*
 * Each test builds a Partita with its own tris.ini, starts the first game through Avvia, then
 * drives Form1 by clicks, keys and menu items, asserting on controls, board codes and the recorded
 * phrases. Rispondi and AllaFrase must be armed before the call that opens the dialog or speaks
 * the phrase, because that call only returns once the dialog is closed or the speech is done.
 * Every test disposes its Partita so standard output is restored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tris.Tests
{
    /// <summary>
    /// One test a job of shared/JOBS.md, through Form1 as the program joins it.
    /// </summary>
    public class LavoriTests
    {
        /// <summary>
        /// Silent mode with the intro skipped, so a game starts at once with no intro dialog and no
        /// speech.
        /// </summary>
        private const string Silenzioso = "SILENT=True\nSKIPINTRO=True\n";

        [Fact]
        public void Start_ShowsTheBoardAndReadsTrisIni_IgnoringABadValue()
        {
            // SILENT=forse is not a boolean; the test expects it to leave silent mode off while
            // the other two keys still apply.
            using (Partita p = new Partita("SILENT=forse\nSKIPINTRO=True\nLEVEL=2\n"))
            {
                p.Avvia();
                Assert.Equal("Livello 2", p.Controllo<Label>("levelLbl").Text);
                Assert.Equal("Salta Intro", p.Controllo<CheckBox>("skipIntroCB").Text);
                Assert.True(p.Controllo<CheckBox>("skipIntroCB").Checked);
                Assert.Equal("Silenzioso", p.Controllo<CheckBox>("silentCB").Text);
                Assert.False(p.Controllo<CheckBox>("silentCB").Checked);
                Assert.Equal(new[] { "Azioni", "Informazioni" }, p.Controllo<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                for (int i = 1; i <= 3; i++)
                    for (int j = 1; j <= 3; j++)
                        Assert.NotNull(p.Controllo<PictureBox>("trisPb" + i + j).Image);
                Assert.NotNull(p.Controllo<PictureBox>("semaforoPb").Image);
                // With the intro skipped, the move announcement is the only phrase spoken.
                Assert.Equal(new[] { "Mossa numero 1. Tocca a te" }, p.Detto);
            }
        }

        [Fact]
        public void WithoutAnItalianVoice_TheGameTurnsSilentForGood()
        {
            // The speech class reads this variable on each GetInstalledVoices call, so the only
            // voice offered here is en-US and no Italian one is found.
            Environment.SetEnvironmentVariable("SPEECH_VOICE_CULTURE", "en-US");
            try
            {
                using (Partita p = new Partita("SKIPINTRO=True\n"))
                {
                    p.Avvia();
                    CheckBox silenzioso = p.Controllo<CheckBox>("silentCB");
                    Assert.True(silenzioso.Checked);
                    Assert.False(silenzioso.Enabled);
                    // Control S must not clear a silent mode forced by the missing voice.
                    p.Tasto(Keys.Control | Keys.S);
                    Assert.True(silenzioso.Checked);
                    Assert.Empty(p.Detto);
                }
            }
            finally
            {
                // Restored even when an assert fails, so later tests get the it-IT voice again;
                // the tests run one at a time, so no other test sees en-US meanwhile.
                Environment.SetEnvironmentVariable("SPEECH_VOICE_CULTURE", null);
            }
        }

        [Fact]
        public void SpokenIntro_StopsAtControl()
        {
            using (Partita p = new Partita())
            {
                // Armed before Avvia, because the phrase is spoken inside it; the expected list
                // shows the intro stops right after it.
                p.AllaFrase("E' possibile interrompere questa intro premendo Control", () => p.Tasto(Keys.Control | Keys.ControlKey));
                p.Avvia();
                Assert.Equal(new[] { "Gioco del tris in modalità single player contro PC",
                    "E' possibile interrompere questa intro premendo Control", "Mossa numero 1. Tocca a te" }, p.Detto);
            }
        }

        [Fact]
        public void SilentIntro_AnsweredNo_ChecksSkipIntro()
        {
            using (Partita p = new Partita("SILENT=True\n"))
            {
                // Armed before Avvia, which blocks while the modal intro dialog is open.
                p.Rispondi(DialogResult.No);
                p.Avvia();
                Assert.Equal(new[] { "messageForm" }, p.dialoghi);
                Assert.True(p.Controllo<CheckBox>("skipIntroCB").Checked);
            }
        }

        [Fact]
        public void MouseClickOnAFreeCell_PutsACross_AndThePCAnswersOnAFreeCell()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                // After the click the PC answers at once, so the next announcement is for move 3.
                p.Clic(0, 0);
                Assert.Equal(1, p.Tris.tris_matrix[0, 0]);
                Assert.Equal(1, p.Conta('X'));
                Assert.Equal(1, p.Conta('O'));
                Assert.Equal("Mossa numero 3. Tocca a te", p.Detto.Last());
            }
        }

        [Fact]
        public void Keyboard_ArrowsMoveAndReadTheCursor_EnterPutsTheCross()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                // Right then Down ending at (1,1) shows the cursor starts at (0,0); each move
                // reads the cell it reaches.
                p.Tasto(Keys.Right);
                Assert.Equal("Vuota", p.Detto.Last());
                p.Tasto(Keys.Down);
                Assert.Equal(new[] { 1, 1 }, new[] { (int)p["currGioRow"], (int)p["currGioCol"] });
                p.Tasto(Keys.Return);
                Assert.Equal(1, p.Tris.tris_matrix[1, 1]);
                Assert.Equal(1, p.Conta('O'));
            }
        }

        /// <summary>
        /// Each board plus cell completes one line: "XX./OO./..." with (0,2) fills row 0,
        /// "XO./XO./..." with (2,0) column 0, "XO./OX./..." with (2,2) the down-right diagonal,
        /// "OOX/.X./..." with (2,0) the down-left one through (0,2), (1,1) and (2,0).
        /// </summary>
        [Theory]
        [InlineData("XX./OO./...", 0, 2)]
        [InlineData("XO./XO./...", 2, 0)]
        [InlineData("XO./OX./...", 2, 2)]
        [InlineData("OOX/.X./...", 2, 0)]
        public void ThreeCrossesInALine_WinForThePlayer_ThenOnlyNewGameOrQuitIsTaken(string schema, int riga, int colonna)
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                // Four marks are on the board, so the click is move 5.
                p.Metti(schema, 5);
                p.Clic(riga, colonna);
                Assert.Contains("Hai fatto tris", p.Detto);
                // The closing phrases are queued asynchronously, so this polls for up to 50 × 100
                // ms.
                Assert.True(p.Attendi("Control Ku per uscire"));
                // Still two circles: the PC does not answer a winning move.
                Assert.Equal(2, p.Conta('O'));
                p.Tasto(Keys.Return);
                // Still three crosses: Enter is ignored once the game is over.
                Assert.Equal(3, p.Conta('X'));
                p.Tasto(Keys.Control | Keys.N);
                Assert.Equal(0, p.Conta('X'));
            }
        }

        [Fact]
        public void NineMarksWithoutALine_AreADraw_AndInSilentModeYesStartsANewGame()
        {
            using (Partita p = new Partita(Silenzioso))
            {
                p.Avvia();
                // Clicking (2,2) fills the ninth cell as XOX/XOO/OXX, where no row, column or
                // diagonal holds one owner, so the game is a draw.
                p.Metti("XOX/XOO/OX.", 9);
                // Armed before the click, since the draw's message box is modal; Yes starts a new
                // game, which clears the board.
                p.Rispondi(DialogResult.Yes);
                p.Clic(2, 2);
                Assert.Contains("Il match si conclude pari", p.Scritto);
                Assert.Equal(new[] { "MessageBoxForm" }, p.dialoghi);
                Assert.Equal(0, p.Conta('X'));
            }
        }

        [Fact]
        public void CtrlOneAndTwo_SetTheLevel_AndStartANewGame()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Clic(0, 0);
                // The level change also starts a new game, which is why the cross from the click
                // is gone.
                p.Tasto(Keys.Control | Keys.D2);
                Assert.Equal("Livello 2", p.Controllo<Label>("levelLbl").Text);
                Assert.Equal(2, p["livello"]);
                Assert.Equal(0, p.Conta('X'));
                p.Tasto(Keys.Control | Keys.D1);
                Assert.Equal("Livello 1", p.Controllo<Label>("levelLbl").Text);
                Assert.Equal(1, p["livello"]);
            }
        }

        [Fact]
        public void Games_AlternateWhoStarts_AndCtrlNWaitsWhileThePCMoves()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                Assert.Equal(".../.../...", p.Schema());
                // Games alternate who starts: in the second the PC moves first, so one circle is
                // down and move 2 is announced.
                p.Tasto(Keys.Control | Keys.N);
                Assert.Equal(1, p.Conta('O'));
                Assert.Equal("Mossa numero 2. Tocca a te", p.Detto.Last());
                p.Tasto(Keys.Control | Keys.N);
                Assert.Equal(".../.../...", p.Schema());
                // Control N arrives while "Tocca al PC" is being spoken; the board still holds one
                // cross and one circle after the click, so the PC's move is not cut short.
                p.AllaFrase("Tocca al PC", () => p.Tasto(Keys.Control | Keys.N));
                p.Clic(1, 1);
                Assert.Equal(1, p.Conta('X'));
                Assert.Equal(1, p.Conta('O'));
            }
        }

        [Fact]
        public void CtrlT_ReadsTheLastMovesLinesAndUsesNoMove()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Clic(0, 0);
                string schema = p.Schema();
                // Taken before Control T; lastRow and lastCol are 0-based and are spoken 1-based.
                int riga = p.Tris.lastRow + 1, colonna = p.Tris.lastCol + 1;
                p.Tasto(Keys.Control | Keys.T);
                Assert.Equal(schema, p.Schema());
                // moveTris stays 3 after the click and the PC's reply, so reading the board uses
                // no move.
                Assert.Equal(3, p["moveTris"]);
                Assert.Contains("riga " + riga, p.Detto);
                Assert.Contains("Colonna " + colonna, p.Detto);
                Assert.Contains("diagonale che scende a destra", p.Detto);
                Assert.Contains("diagonale che scende a sinistra", p.Detto);
            }
        }

        [Fact]
        public void CtrlS_SwitchesSilentMode()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Tasto(Keys.Control | Keys.S);
                Assert.True(p.Controllo<CheckBox>("silentCB").Checked);
                Assert.Equal("Modalità silenziosa attivata", p.Detto.Last());
                p.Tasto(Keys.Control | Keys.S);
                Assert.False(p.Controllo<CheckBox>("silentCB").Checked);
                Assert.Equal("Modalità silenziosa disattivata", p.Detto.Last());
            }
        }

        [Fact]
        public void CtrlK_SwitchesSkipIntro_AndSaysTheIntrosNewState()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Tasto(Keys.Control | Keys.K);
                Assert.True(p.Controllo<CheckBox>("skipIntroCB").Checked);
                Assert.Equal("Intro disattivata", p.Detto.Last());
                p.Tasto(Keys.Control | Keys.K);
                Assert.False(p.Controllo<CheckBox>("skipIntroCB").Checked);
                Assert.Equal("Intro attivata", p.Detto.Last());
            }
        }

        [Fact]
        public void HelpAndVersion_AreSpoken()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Tasto(Keys.Control | Keys.H);
                Assert.Contains("Premi le frecce per muoverti nello schema", p.Detto);
                Assert.Equal("Control VI per la versione", p.Detto.Last());
                p.Tasto(Keys.Control | Keys.V);
                // Only the start is checked, since the version numbers come from the entry
                // assembly.
                Assert.StartsWith("Tris di Marco Bellini e Paolo Ferrante. versione ", p.Detto.Last());
            }
        }

        [Fact]
        public void HelpAndVersion_InSilentModeAndFromTheMenu_ShowTheirDialogs()
        {
            using (Partita p = new Partita(Silenzioso))
            {
                p.Avvia();
                // OK closes both the help dialog (messageForm with any type but 0) and
                // versionForm; the timer answers each dialog in turn while it is modal.
                p.Rispondi(DialogResult.OK);
                p.Tasto(Keys.Control | Keys.H);
                p.Tasto(Keys.Control | Keys.V);
                p.Controllo<ToolStripMenuItem>("aiutoToolStripMenuItem").PerformClick();
                p.Controllo<ToolStripMenuItem>("versioneToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "messageForm", "versionForm", "messageForm", "versionForm" }, p.dialoghi);
                // In silent mode help and version are shown, never spoken.
                Assert.Empty(p.Detto);
            }
        }

        [Fact]
        public void NewGameFromTheMenu_ClearsTheBoard()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Clic(0, 0);
                p.Controllo<ToolStripMenuItem>("nuovoGiocoToolStripMenuItem").PerformClick();
                Assert.Contains("Nuovo gioco", p.Detto);
                Assert.Equal(0, p.Conta('X'));
            }
        }
    }
}
