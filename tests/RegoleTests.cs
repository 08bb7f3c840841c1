/*
 * Tests the tris game's rules, both on a hand-filled matrix and through the Partita harness. The
 * harness tests build a game, optionally from tris.ini text, and call Avvia before any click or
 * key. They then check the board as a Schema string, the form's controls, the spoken lines in
 * Detto, or internal values read by name such as moveTris.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tris.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RegoleTests
    {
        /// <summary>
        /// tris.ini text that skips the intro and starts at level 2, so the level-2 tests see the
        /// PC's stronger replies.
        /// </summary>
        private const string LivelloDue = "SKIPINTRO=True\nLEVEL=2\n";

        [Fact]
        public void LineSums_ArePlain_ButOnlyThreeOfOneMarkMakeTris()
        {
            Tris t = new Tris();
            // Filled row-major, since k/3 is the row and k%3 the column, giving the rows 111, 210
            // and 222.
            int[] celle = { 1, 1, 1, 2, 1, 0, 2, 2, 2 };
            for (int k = 0; k < 9; k++)
                t.tris_matrix[k / 3, k % 3] = celle[k];

            // The rows 111 and 210 both sum to 3, but only 111 counts as a tris, so getTrisRow
            // returns 3, 0 and 6 below.
            Assert.Equal(new[] { 3, 3, 6 }, Enumerable.Range(0, 3).Select(t.getSumRowEf));
            Assert.Equal(new[] { 3, 0, 6 }, Enumerable.Range(0, 3).Select(t.getTrisRow));
            Assert.Equal(new[] { 5, 4, 3 }, Enumerable.Range(0, 3).Select(t.getSumColEf));
            Assert.Equal(new[] { 0, 0, 0 }, Enumerable.Range(0, 3).Select(t.getTrisCol));
            Assert.Equal(new[] { 4, 4 }, new[] { t.getSumRDiangleEf(), t.getSumLDiangleEf() });
            Assert.Equal(new[] { 0, 0 }, new[] { t.getTrisRDiangle(), t.getTrisLDiangle() });
        }

        [Fact]
        public void TrisIniLines_WithAnotherKeyCaseOrNotOneEqualsSign_DoNotCount()
        {
            // Each line breaks one parsing rule: a lower-case key, two equals signs, or none at
            // all. The game therefore keeps level 1, leaves the intro on, and speaks the intro
            // line first.
            using (Partita p = new Partita("level=2\nLEVEL=2=3\nSKIPINTRO\n"))
            {
                p.Avvia();
                Assert.Equal("Livello 1", p.Controllo<Label>("levelLbl").Text);
                Assert.False(p.Controllo<CheckBox>("skipIntroCB").Checked);
                Assert.Equal("Gioco del tris in modalità single player contro PC", p.Detto.First());
            }
        }

        [Fact]
        public void ATakenCell_FlashesRedAndSaysSo_UsingUpNoMove()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                p.Clic(0, 0);
                string schema = p.Schema();
                List<Color> colori = new List<Color>();
                p.form.BackColorChanged += (s, e) => colori.Add(p.form.BackColor);
                // lastRow and lastCol are the cell the PC just took, so this click targets an
                // occupied cell and the move counter must stay at 3.
                p.Clic(p.Tris.lastRow, p.Tris.lastCol);
                Assert.Equal(schema, p.Schema());
                Assert.Equal(3, p["moveTris"]);
                Assert.Contains(Color.Red, colori);
                Assert.Equal(new[] { "Posizione occupata", "Mossa numero 3. Tocca a te" }, p.Detto.Skip(p.Detto.Count - 2));
            }
        }

        [Fact]
        public void TheCursor_StopsAtEachEdge_WithARedFlash()
        {
            using (Partita p = new Partita())
            {
                p.Avvia();
                int rossi = 0;
                p.form.BackColorChanged += (s, e) => rossi += p.form.BackColor == Color.Red ? 1 : 0;
                // Only a start at 0,0 fits both asserts. Up, Left, the third Down and the third
                // Right each hit an edge, giving 4 red flashes and ending at 2,2.
                foreach (Keys tasto in new[] { Keys.Up, Keys.Left, Keys.Down, Keys.Down, Keys.Down, Keys.Right, Keys.Right, Keys.Right })
                    p.Tasto(tasto);
                Assert.Equal(new[] { 2, 2 }, new[] { (int)p["currGioRow"], (int)p["currGioCol"] });
                Assert.Equal(4, rossi);
            }
        }

        [Fact]
        public void LevelTwo_BlocksThePlayersTwo_ThenCompletesItsOwn()
        {
            using (Partita p = new Partita(LivelloDue))
            {
                p.Avvia();
                p.Clic(0, 0);
                // In Schema, rows are joined by '/', X is the player, O is the PC and '.' is an
                // empty cell.
                Assert.Equal("X../.O./...", p.Schema());
                p.Clic(0, 1);
                // The PC blocks row 0 at 0,2. With the centre and 2,0 still free, the PC's next
                // move completes the 0,2 to 2,0 diagonal.
                Assert.Equal("XXO/.O./...", p.Schema());
                p.Clic(2, 2);
                Assert.Equal("XXO/.O./O.X", p.Schema());
                Assert.Contains("Il PC ha fatto tris!", p.Detto);
            }
        }

        [Fact]
        public void LevelTwo_CompletesTheOpening_AfterACornerAndAFarEdge()
        {
            using (Partita p = new Partita(LivelloDue))
            {
                p.Avvia();
                p.Clic(0, 0);
                p.Clic(2, 1);
                Assert.Equal("X../.O./OX.", p.Schema());
            }
        }

        [Fact]
        public void LevelTwo_AnswersOppositeCornersOnAnEdge()
        {
            using (Partita p = new Partita(LivelloDue))
            {
                p.Avvia();
                p.Clic(0, 0);
                p.Clic(2, 2);
                Assert.Equal(2, p.Conta('O'));
                // In the matrix, 2 is the PC's mark. Exactly one edge cell must hold it, not a
                // corner.
                Assert.Equal(1, new[] { p.Tris.tris_matrix[0, 1], p.Tris.tris_matrix[1, 0], p.Tris.tris_matrix[1, 2], p.Tris.tris_matrix[2, 1] }.Count(c => c == 2));
            }
        }

        [Fact]
        public void PrepareDoubleMove_AtMoveFive_ReportsTheOneMarkItPlaced()
        {
            using (Partita p = new Partita(LivelloDue))
            {
                p.Avvia();
                p.Metti("OX./.X./.O.", 5);
                // Column 1 is already blocked at 2,1. Placing O at 2,0 makes two open lines at
                // once, column 0 and row 2.
                Assert.True((bool)p.Chiama("prepareDoubleMove"));
                Assert.Equal("OX./.X./OO.", p.Schema());
            }
        }
    }
}
