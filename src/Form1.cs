/*
 * Runs a single-player noughts-and-crosses game in a Windows form, with events spoken through an
 * Italian speech voice unless silent mode is on, and with the board playable by mouse or by arrow
 * keys and Enter. A player action runs as one chain of nested calls: a click or Enter reaches
 * trattaMossa, which writes the player's mark and calls playPC; the PC's move ends in pcInsertIn,
 * which calls playGio; playGio checks the PC's move, reopens input and returns. The board lives in
 * the tris object's tris_matrix, holding 0 for empty, 1 for the player and 2 for the PC, and
 * moveTris counts turns so that both sides detect a full board at 10. Speech, sounds and pauses
 * are driven from the UI thread, pumping Application.DoEvents so that a Ctrl press can set
 * stopPlaying while a list is being spoken. The silent, intro and level settings are read from
 * tris.ini beside the executable at construction and written back by quitApp.
 */
using System;
using System.IO; 
using System.Text; 
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Tris.Properties;

namespace Tris
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Row and column of one empty cell as findBox records it in Apos; posI is the row and posJ
        /// the column, both zero-based from 0 to 2.
        /// </summary>
        private struct Pos
        {
            public int posI;
            public int posJ;
        }

        #region "dichiarazioni"

        /// <summary>
        /// Keys of tris.ini. The constructor matches them case-sensitively against the text before
        /// '=', and quitApp writes the same three.
        /// </summary>
        private const string INI_SILENT = "SILENT";
        private const string INI_SKIPINTRO = "SKIPINTRO";
        private const string INI_LEVEL = "LEVEL";

        /// <summary>
        /// Shared queue for single clips. loadAndPlayClip clears it and enqueues one string, and
        /// endGame adds its two closing hints before handing it to playM, which empties it.
        /// </summary>
        private Queue<string> clipQueue = new Queue<string>();

        /// <summary>
        /// Turn owners, which are also the mark values the code writes into tris_matrix: 2 for the
        /// PC and 1 for the player, with 0 for an empty cell.
        /// </summary>
        private const int pc = 2;
        private const int gio = 1;

        /// <summary>
        /// Folder of the executable; tris.ini is read from there and written back there.
        /// </summary>
        private string AppPath;
        private string ConfigFileName;

        /// <summary>
        /// Empty cells found by findBox, in its priority order; nine slots are enough for an empty
        /// board.
        /// </summary>
        Pos[] Apos = new Pos[9];

        /// <summary>
        /// Set by a lone Ctrl press in ProcessCmdKey when isStoppable is true, polled by sayList
        /// and playM, and reset by both when they finish.
        /// </summary>
        bool stopPlaying = false;

        /// <summary>
        /// Number of valid entries in Apos after the last findBox call.
        /// </summary>
        private int indexApos = 0;
        /// <summary>
        /// Difficulty: 1 or 2 from the keyboard, or any integer read from tris.ini. findBox and
        /// movePC test only for the values 1 and 2.
        /// </summary>
        private int livello = 1;
        /// <summary>
        /// Which side has the first move in the current game, gio or pc; set in start.
        /// </summary>
        private int diritto = 0;
        /// <summary>
        /// Turn counter. playGio and playPC each add one when their turn begins, so it runs from 1
        /// to 9 during play and reaches 10 once nine marks are down. A refused move or a board
        /// readout subtracts one so that the following playGio leaves it unchanged.
        /// </summary>
        private int moveTris = 0;
        /// <summary>
        /// Number of games started in this session; start uses its parity to pick the opener.
        /// </summary>
        private int numeroPartite = 0;
        /// <summary>
        /// Outcome read by endGame: 1 when the player won, 2 when the PC won, 0 for a draw.
        /// </summary>
        private int Vittoria = 0;
        /// <summary>
        /// Cursor cell for keyboard play and the cell a click selects, zero-based. trattaMossa
        /// places the player's mark here and highlightFrame colours it.
        /// </summary>
        private int currGioRow = 0;
        private int currGioCol = 0;

        /// <summary>
        /// True only while the player may move. It is set by allowUserInput and checked by clicks,
        /// by keys and by the New game menu item.
        /// </summary>
        private bool userInputAllowed = false;
        /// <summary>
        /// Whether the list now being spoken can be cut short with Ctrl.
        /// </summary>
        private bool isStoppable = false;
        /// <summary>
        /// Set by endGame and cleared by grafica_avvia. After a game ends it blocks grid moves and
        /// lets Ctrl+N start a new game.
        /// </summary>
        private bool isGameCompleted = false;
        /// <summary>
        /// Strings that sayList speaks one by one; the intro, the help, the board readout and the
        /// cell announcements fill it.
        /// </summary>
        private Queue<string> stClipQueue = new Queue<string>();

        /// <summary>
        /// Board state for the current game; start replaces it.
        /// </summary>
        private Tris tris;

        /// <summary>
        /// Speech engine for every spoken message; startTimer_Tick chooses its voice.
        /// </summary>
        private SpeechSynthesizer synth = new SpeechSynthesizer();

        /// <summary>
        /// Player for resource sounds; playSound creates and disposes it for each clip.
        /// </summary>
        private System.Media.SoundPlayer audio;

#endregion

#region "inizializzazione e finalizzazione"
        /// <summary>
        /// Builds the controls, routes closing to quitApp and loads the saved settings, then defers
        /// voice setup, the intro and the first game to a one-shot timer.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Every close, the window's close box included, goes through quitApp, which saves the
            // settings and ends the process.
            Closing += Window_Closing;

            AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            ConfigFileName = AppPath + @"\tris.ini";

            // A missing file leaves the defaults: not silent, intro on, level 1.
            if (File.Exists(ConfigFileName))
            {
                string[] iniLines = null;
                try
                {
                    // A read failure leaves iniLines null, and the loop condition below then
                    // treats the file as having no lines.
                    iniLines = File.ReadAllLines(ConfigFileName, Encoding.UTF8);
                }
                catch { }

                for (int lineIdx = 0; iniLines != null && lineIdx < iniLines.Length; lineIdx++)
                {
                    // A line with no '=' or with more than one gives another length and is
                    // skipped; for example, LEVEL=2 splits into LEVEL and 2.
                    string[] keyAndValue = iniLines[lineIdx].Split('=');
                    if (keyAndValue.Length == 2)
                    {
                        switch (keyAndValue[0])
                        {
                            case INI_SILENT:
                                try
                                {
                                    // Boolean.Parse accepts True or False in any case. Any other
                                    // text throws, and the checkbox keeps its state.
                                    silentCB.Checked = Boolean.Parse(keyAndValue[1]);
                                }
                                catch { }
                                break;

                            case INI_SKIPINTRO:
                                try
                                {
                                    skipIntroCB.Checked = Boolean.Parse(keyAndValue[1]);
                                }
                                catch { }
                                break;
                            case INI_LEVEL:
                                try
                                {
                                    // A value such as LEVEL=abc throws and keeps level 1. A number
                                    // such as 3 is taken as it is.
                                    livello = Int32.Parse(keyAndValue[1]);
                                }
                                catch { }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // 200 ms after construction, a single tick runs startTimer_Tick from the message loop,
            // once the window has been created.
            startTimer.Interval = 200;
            startTimer.Start();
        }

        /// <summary>
        /// Runs once. It selects an Italian voice or forces silent mode, plays the intro or shows
        /// its silent dialog, and then starts the first game.
        /// </summary>
        private void startTimer_Tick(object sender, EventArgs e)
        {
            startTimer.Stop();
            // Stopping and disposing the timer make this handler run only once.
            startTimer.Dispose();

            string synthVoice = "";

            try
            {
                // Each voice whose culture is it-IT overwrites synthVoice, so the last such voice
                // in the list is the one used.
                foreach (InstalledVoice voice in synth.GetInstalledVoices())
                {
                    VoiceInfo info = voice.VoiceInfo;
                    Console.WriteLine(info.Name);
                    Console.WriteLine(info.Culture.Name);
                    if (info.Culture.Name == "it-IT")
                    {
                        synthVoice = info.Name;
                    }
                }
            }
            catch
            {
                // playSound blocks for 6800 ms while the warning resource plays.
                playSound("italianSynthNeeded", 6800);

                silentCB.Checked = true;
                silentCB.Enabled = false;
            }
            // With no Italian voice, speech is forced off and the checkbox is disabled. Ctrl+S
            // then has no effect, because it checks Enabled. When the catch above has done so,
            // the warning is not played a second time.
            if (synthVoice == "" && silentCB.Enabled)
            {
                playSound("italianSynthNeeded", 6800);

                silentCB.Checked = true;
                silentCB.Enabled = false;
            }
            try
            {
                // Any failure while selecting the voice or the output device is swallowed. When no
                // Italian voice was found, silent mode is already forced, and playM then speaks
                // nothing.
                synth.SelectVoice(synthVoice);
                synth.SetOutputToDefaultAudioDevice();
            }
            catch
            {
            }
            // With speech on, the intro is a stoppable spoken list. In silent mode a messageForm
            // dialog appears instead, and answering No turns the intro off for later runs.
            if (!skipIntroCB.Checked)
            {
                if (!silentCB.Checked)
                {
                    isStoppable = true;
                    stClipQueue.Clear();
                    stClipQueue.Enqueue("Gioco del tris in modalità single player contro PC");
                    stClipQueue.Enqueue("E' possibile interrompere questa intro premendo Control");
                    stClipQueue.Enqueue("Il giocatore e il PC si alternano inserendo un segno (croce per giocatore, cerchio per il PC) in una delle 9 caselle cercando di allinearne 3 in orizzontàle, verticale o diagonale prima dell'avversario");
                    stClipQueue.Enqueue("Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata)");
                    stClipQueue.Enqueue("Control ACCA per l'help");
                    // sayList(true) locks input while it speaks and unlocks it afterwards; Ctrl
                    // cuts the list short.
                    sayList(true);
                }
                else
                {
                    Form msgForm = new messageForm( 0);
                    DialogResult d = msgForm.ShowDialog();
                    skipIntroCB.Checked = (d == DialogResult.No);
                }
            }
            // The first game starts only after the intro has finished or has been stopped.
            start();
        }

#endregion

#region "iniziazione partita"

        /// <summary>
        /// Resets the board and the counters for a new game, then hands the first move to the
        /// player or to the PC.
        /// </summary>
        private void start()
        {
            Console.WriteLine("Gioco del Tris (C) single player");
            Console.WriteLine("ControlH per Help");

            grafica_avvia();

            // A fresh Tris replaces the previous board; grafica_avvia has already blanked the
            // picture boxes.
            tris = new Tris();

            Vittoria = 0;

            diritto = 0;
            moveTris = 0;

            // numeroPartite counts games across the session. Odd values give the first move to the
            // player and even values to the PC, so starts alternate; the first game goes to the player.
            numeroPartite = numeroPartite + 1;

            // Example: the first game sets numeroPartite to 1, which is odd, so the player starts;
            // the second sets 2, and the PC starts.
            diritto = (numeroPartite % 2 == 0) ? pc : gio;

            // The chosen branch returns once the player's input is open or the game has ended.
            if (diritto == gio)
            {
                playGio();
            }
            else
            {
                playPC();
            }
        }
#endregion

#region "gestione partita"
        /// <summary>
        /// Shows the final board, announces the outcome held in Vittoria and offers a new game:
        /// through spoken hints when speech is on, through a Yes/No box in silent mode.
        /// </summary>
        private void endGame()
        {
            // Set first, so that after this returns ProcessCmdKey accepts Ctrl+N and ignores grid
            // keys.
            isGameCompleted = true;

            string msgBoxMessage = "";

            grafica_mostraSchema();

            // A draw is the default case: Vittoria stays 0 from start unless a three in a row was
            // detected.
            if (Vittoria == 1)
            {
                Console.WriteLine("Il giocatore ha vinto il match");
                msgBoxMessage = "Hai vinto";
                loadAndPlayClip("Il giocatore ha vinto la partita");
            }
            if (Vittoria == 2)
            {
                Console.WriteLine("Il PC ha vinto il match");
                msgBoxMessage = "Vince il PC";
                loadAndPlayClip("Il PC ha vinto la partita");
            }
            if (Vittoria == 0)
            {

                Console.WriteLine("Il match si conclude pari");
                msgBoxMessage = "Partita patta";
                loadAndPlayClip("La partita si conclude alla pari");
            }

            Console.WriteLine("\nControlN per nuova partita");
            Console.WriteLine("ControlQ per uscire dal gioco");

            // With speech on, nothing waits here. Input stays locked and the game rests until
            // Ctrl+N or Ctrl+Q, which isGameCompleted and the global quit check let through.
            if (!silentCB.Checked)
            {
                clipQueue.Enqueue("Control Enne per nuovo gioco");
                clipQueue.Enqueue("Control Ku per uscire");

                // sync is false here, so the two hints queue in the synthesizer and the call
                // returns at once.
                playM(clipQueue, false);
            }
            else
            {
                DialogResult d = MessageBox.Show(msgBoxMessage + Environment.NewLine + "Nuova partita?", "Fine partita", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (d == DialogResult.Yes)
                {
                    // Yes starts the next game inside this call; No saves the settings and exits.
                    start();
                }
                else
                    quitApp();
            }
        }
#endregion
        /// <summary>
        /// Fallback PC move. It lists the empty cells in the order centre, corners, then edges,
        /// picks one according to livello, writes the PC's mark there and passes control to
        /// pcInsertIn.
        /// </summary>
        public void findBox()
        {
            // Apos is rebuilt from scratch on each call; indexApos ends as the count of empty
            // cells.
            indexApos = 0;
            if (tris.tris_matrix[1, 1] == 0)
            {
                Apos[indexApos].posI = 1;
                Apos[indexApos].posJ = 1;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[0, 0] == 0)
            {
                Apos[indexApos].posI = 0;
                Apos[indexApos].posJ = 0;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[0, 2] == 0)
            {
                Apos[indexApos].posI = 0;
                Apos[indexApos].posJ = 2;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[2, 0] == 0)
            {
                Apos[indexApos].posI = 2;
                Apos[indexApos].posJ = 0;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[2, 2] == 0)
            {
                Apos[indexApos].posI = 2;
                Apos[indexApos].posJ = 2;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[0, 1] == 0)
            {
                Apos[indexApos].posI = 0;
                Apos[indexApos].posJ = 1;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[1, 0] == 0)
            {
                Apos[indexApos].posI = 1;
                Apos[indexApos].posJ = 0;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[1, 2] == 0)
            {
                Apos[indexApos].posI = 1;
                Apos[indexApos].posJ = 2;
                indexApos = indexApos + 1;
            }

            if (tris.tris_matrix[2, 1] == 0)
            {
                Apos[indexApos].posI = 2;
                Apos[indexApos].posJ = 1;
                indexApos = indexApos + 1;
            }

            // Index 0, the first empty cell in priority order and so the centre when it is free,
            // is the choice unless one of the level rules below replaces it.
            int sceltaPC = 0;
            if (livello == 1)//in questo caso sceglie totalmente a caso
            {
                Random  rnd = new Random();
                // Next(indexApos) returns 0 to indexApos-1, so any listed empty cell can be drawn;
                // with 5 empty cells, for example, the result is 0 to 4.
                sceltaPC = rnd.Next(indexApos);
            }

            if (livello == 2) //in questo caso se non è obbligato per la rete gioca mezzo a caso
            {
                // At level 2, randomness applies only in games the PC opened and only while more
                // than four cells are empty. Next(3) then picks among the first three listed
                // cells; for example, with the centre taken and every corner free these are (0,0),
                // (0,2) and (2,0). In all other cases the first listed cell is played.
                if (diritto == pc)
                {
                    if (indexApos > 4)
                    {
                        Random rnd = new Random();
                        sceltaPC = rnd.Next(3);
                    }
                }
            }

            int i, j;
            i = Apos[sceltaPC].posI;
            j = Apos[sceltaPC].posJ;
            // lastRow and lastCol have to point at this cell before playGio runs, because
            // CheckTris there looks only at the lines through it.
            tris.tris_matrix[i, j] = 2;
            tris.lastRow = i;
            tris.lastCol = j;
            Console.WriteLine("Il PC ha giocato in " + i.ToString() + "," + j.ToString());
            grafica_mostraSchema();
            // pcInsertIn speaks the move and calls playGio, so this returns only after the
            // player's next turn has opened or the game has ended.
            pcInsertIn(i, j);
        }

        //la seguente funzione chiede alla finestra di inserire un segno

        private void playGio()
        {
            // Starts the player's turn. It locks input, draws the board, checks whether the PC's
            // last move won, otherwise checks for a full board, and then announces the turn number
            // and opens input. It runs after each PC move, after a refused player move and after a
            // board readout.
            allowUserInput(false);

            grafica_mostraSchema();

            moveTris = moveTris + 1;
            // 6 is three times the PC's mark value 2. It is compared with what Tris reports for
            // the lines through lastRow and lastCol, which at this point hold the PC's last move.
            if (CheckTris( 6))
            {
                Console.WriteLine("Il pc ha fatto tris!");
                loadAndPlayClip("Il PC ha fatto tris!");
                Vittoria = 2;
                endGame();
            }
            else
            {
                // 10 means the nine turns before this one have filled the board without a line
                // being found.
                if (moveTris == 10)
                {
                    Console.WriteLine("Terminate le caselle disponibili");
                    loadAndPlayClip("Le caselle disponibili sono terminate");
                    endGame();
                }
                else
                {
                    if ( (moveTris < 10)){Console.WriteLine("mossa " + moveTris.ToString());}

                    loadAndPlayClip("Mossa numero " + moveTris.ToString()+". Tocca a te");

                    Console.WriteLine("mossa al giocatore");

                    // The method returns here. The next move arrives later through trisPb_click or
                    // the Enter key, and both lead to trattaMossa.
                    allowUserInput(true);
                }
            }
        }

        #region "reazione al click su casella"

        /// <summary>
        /// Scripted level 2 replies. On turn 3 and in two turn-5 positions it plays the cell that a
        /// fixed pattern gives, and it returns true when it has moved so that movePC stops.
        /// </summary>
        private bool prepareDoubleMove()
        {
            bool result = false;

            // Turn 3 is the PC's second move in a game it opened. Here the PC holds corner (0,0)
            // and the player the centre, so the PC takes the opposite corner (2,2); the next three
            // cases do the same for the other corners.
            if (moveTris == 3 && tris.tris_matrix[0, 0] == 2 && tris.tris_matrix[1, 1] == 1)
            {
                result = true;

                tris.tris_matrix[2, 2] = 2;
                tris.lastRow = 2;
                tris.lastCol = 2;

                Console.WriteLine("Il pc inserisce in 2,2");

                grafica_mostraSchema();

                pcInsertIn(2, 2);
                return result;
            }

            if (moveTris == 3 && tris.tris_matrix[0, 2] == 2 && tris.tris_matrix[1, 1] == 1)
            {
                result = true;
                tris.tris_matrix[2, 0] = 2;
                tris.lastRow = 2;
                tris.lastCol = 0;

                Console.WriteLine("Il pc inserisce in 2,0");

                grafica_mostraSchema();

                pcInsertIn(2, 0);
                return result;
            }

            if (moveTris == 3 && tris.tris_matrix[2, 0] == 2 && tris.tris_matrix[1, 1] == 1)
            {
                result = true;
                tris.tris_matrix[0, 2] = 2;
                tris.lastRow = 0;
                tris.lastCol = 2;

                Console.WriteLine("Il pc inserisce in 0,2");

                grafica_mostraSchema();

                pcInsertIn(0, 2);
                return result;
            }

            if (moveTris == 3 && tris.tris_matrix[2, 2] == 2 && tris.tris_matrix[1, 1] == 1)
            {
                result = true;
                tris.tris_matrix[0, 0] = 2;
                tris.lastRow = 0;
                tris.lastCol = 0;

                Console.WriteLine("Il pc inserisce in 0,0");
                grafica_mostraSchema();
                pcInsertIn(0, 0);
                return result;
            }

            // PC in the centre and player in a corner: the PC takes the corner opposite the
            // player's, so a player at (0,0) gives the PC (2,2).
            if (moveTris == 3 && tris.tris_matrix[1, 1] == 2 && tris.tris_matrix[0, 0] == 1)
            {
                result = true;
                tris.tris_matrix[2, 2] = 2;
                tris.lastRow = 2;
                tris.lastCol = 2;

                Console.WriteLine("Il pc inserisce in 2,2");

                grafica_mostraSchema();

                pcInsertIn(2, 2);
                return result;
            }

            if (moveTris == 3 && tris.tris_matrix[1, 1] == 2 && tris.tris_matrix[0, 2] == 1)
            {
                result = true;

                tris.tris_matrix[2, 0] = 2;
                tris.lastRow = 2;
                tris.lastCol = 0;

                Console.WriteLine("Il pc inserisce in 2,0");

                grafica_mostraSchema();

                pcInsertIn(2, 0);
                return result;
            }

            if (moveTris == 3 && tris.tris_matrix[1, 1] == 2 && tris.tris_matrix[2, 0] == 1)
            {
                result = true;
                tris.tris_matrix[0, 2] = 2;
                tris.lastRow = 0;
                tris.lastCol = 2;

                Console.WriteLine("Il pc inserisce in 0,2");

                grafica_mostraSchema();

                pcInsertIn(0, 2);
                return result;
            }

            if (moveTris == 3 && tris.tris_matrix[1, 1] == 2 && tris.tris_matrix[2, 2] == 1)
            {
                result = true;
                tris.tris_matrix[0, 0] = 2;
                tris.lastRow = 0;
                tris.lastCol = 0;

                Console.WriteLine("Il pc inserisce in 0,0");

                grafica_mostraSchema();

                pcInsertIn(0, 0);
                return result;
            }


            // Turn 5 pattern: the PC holds (0,0) and (2,1), the player holds the centre and (0,1),
            // and the PC adds (2,0). The next case mirrors it with (0,2) and (2,2).
            if (moveTris == 5 && tris.tris_matrix[2, 1] == 2 && tris.tris_matrix[0, 0] == 2 &&
                tris.tris_matrix[1, 1] == 1 && tris.tris_matrix[0, 1] == 1)
            {
                result = true;
                tris.tris_matrix[2, 0] = 2;
                tris.lastRow = 2;
                tris.lastCol = 0;

                Console.WriteLine("Il pc inserisce in 2,0");

                grafica_mostraSchema();

                pcInsertIn(2, 0);
                return result;
            }

            if (moveTris == 5 && tris.tris_matrix[2, 1] == 2 && tris.tris_matrix[0, 2] == 2 &&
                tris.tris_matrix[1, 1] == 1 && tris.tris_matrix[0, 1] == 1)
            {
                result = true;
                tris.tris_matrix[2, 2] = 2;
                tris.lastRow = 2;
                tris.lastCol = 2;

                Console.WriteLine("Il pc inserisce in 2,2");

                grafica_mostraSchema();

                pcInsertIn(2, 2);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Last step of a PC move. It speaks the cell one-based and hands the turn to the player;
        /// for example, (2,0) is read as row 3, column 1.
        /// </summary>
        private void pcInsertIn(int r, int c)
        {
            loadAndPlayClip("PC ha inserito in riga " + (r + 1).ToString() + ", colonna " + (c+1).ToString());
            // playGio checks for a PC win straight away, through lastRow and lastCol.
            playGio();
        }

        /// <summary>
        /// Applies the player's move at the cursor cell. An empty cell gets mark 1 and the PC plays
        /// next; an occupied cell is refused with the error flash, and the player is asked again.
        /// </summary>
        private void trattaMossa()
        {

            int canToGo = pc;
            allowUserInput(false);

            if (tris.tris_matrix[currGioRow, currGioCol] == 0)
            {
                tris.tris_matrix[currGioRow, currGioCol] = 1;
                tris.lastRow = currGioRow;
                tris.lastCol = currGioCol;

                Console.WriteLine("Il giocatore ha inserito in posizione " + currGioRow.ToString() + " " + currGioCol.ToString());

                grafica_mostraSchema();

                loadAndPlayClip("Hai inserito in riga " + (currGioRow+1).ToString() + ", Colonna" + (currGioCol+1).ToString());

                    // In silent mode no clip is spoken, so this two-second pause is all that keeps
                    // the PC's reply from following the player's mark at once.
                    if (silentCB.Checked)
                    Thread.Sleep(2000);
                canToGo = pc;
            }
            else
            {
                // playGio adds one again, so the refused attempt does not use up a turn: on turn
                // 3, for example, the counter drops to 2 here and goes back to 3 in playGio.
                moveTris = moveTris - 1;
                canToGo = gio;

                Console.WriteLine("Errore, posizione occupata");

                showError();

                loadAndPlayClip("Posizione occupata");
            }

            // Both outcomes carry on in the same call chain; only the two branches above set
            // canToGo.
            if (canToGo == pc) 
                playPC(); 
            else 
                playGio();
        }
#endregion

#region "mossa PC"

        //la funzione fa giocare il pc

        private void playPC()
        {
            // Starts the PC's turn. It checks whether the player's last move won, otherwise checks
            // for a full board, announces the turn and picks the PC's move. trattaMossa calls it
            // after the player's mark, and start calls it when the PC opens.
            allowUserInput(false);

            moveTris = moveTris + 1;
            grafica_mostraSchema();

            // 3 is three times the player's mark value 1; after a player move, lastRow and lastCol
            // hold that move.
            if (CheckTris( 3))
            {
                Console.WriteLine("Il giocatore ha fatto tris!");
                loadAndPlayClip("Hai fatto tris");
                Vittoria = 1;
                endGame();
            }
            else
            {
                if (moveTris == 10)
                {
                    Console.WriteLine("Terminate le caselle disponibili");
                    loadAndPlayClip("Le caselle disponibili sono terminate");
                    endGame();
                }
                else
                {
                    if (moveTris < 10)
                    {
                        Console.WriteLine("mossa " + moveTris.ToString());
                        loadAndPlayClip("Mossa numero " + moveTris.ToString());
                    }
                    Console.WriteLine("mossa al pc");
                    loadAndPlayClip("Tocca al PC");

                    int corner = 0;
                    int sideI = 0;
                    int sideJ = 0;

                    // Opening move of a game the PC starts. corner 0, 1 or 2 maps to (0,0), (1,1)
                    // or (2,2), and 3 is remapped to (2,1), so the opening is a random pick among
                    // those four cells.
                    if (diritto == pc  && moveTris == 1)
                    {
                        Random rnd = new Random();

                        corner = rnd.Next(4);
                        sideI = corner;
                        sideJ = corner;

                        if (corner == 3)
                        {
                            sideI = 2;
                            sideJ = 1;
                        }

                        tris.tris_matrix[sideI, sideJ] = 2;
                        tris.lastRow = sideI;
                        tris.lastCol = sideJ;

                        Console.WriteLine("Il pc ha giocato in posizione " + sideI.ToString() + "," + sideJ.ToString());

                        grafica_mostraSchema();

                        pcInsertIn(sideI, sideJ);
                    }
                    else
                        movePC();
                }
            }
        }

        /// <summary>
        /// Plays a move through findBox alone, without any of movePC's rules.
        /// </summary>
        private void AttackPC()
        {
            findBox();
        }

        /// <summary>
        /// Picks the PC's reply through a fixed order of rules, and the first rule that places a
        /// mark ends the method. The order is findAttack, completeOpening, prepareDoubleMove at
        /// level 2 on about half the turns, a turn-4 edge move, replies to an edge opening on turn
        /// 2, blocks on the player's last row, column or a diagonal, and finally findBox.
        /// </summary>
        private void movePC()
        {
            // findAttack and completeOpening place the mark themselves when they return true.
            if (findAttack())
            {
                return;
            }

            if (completeOpening())
            {
                return;
            }

            int indexMove = 0;
            int sideI = 0;
            int sideJ = 0;

            Random rnd = new Random();
            // A random edge is drawn here but is used only by the turn-4 rule below: 0 gives
            // (0,1), 1 gives (2,1), 2 gives (1,0) and 3 gives (1,2).
            indexMove = rnd.Next(4);

            switch (indexMove)
            {
                case 0:
                    {
                        sideI = 0;
                        sideJ = 1;
                        break;
                    }
                case 1:
                    {
                        sideI = 2;
                        sideJ = 1;
                        break;
                    }
                case 2:
                    {
                        sideI = 1;
                        sideJ = 0;
                        break;
                    }
                case 3:
                    {
                        sideI = 1;
                        sideJ = 2;
                        break;
                    }
                default:
                    {
                        sideI = 0;
                        sideJ = 1;
                        break;

                    }
            }
            // doubleMove is 0 to 3, so the even test passes for 0 and 2, on about half the turns
            // at level 2.
            int doubleMove = rnd.Next(4);
            if (doubleMove % 2 == 0 && livello == 2)
            {
                if (prepareDoubleMove())
                {
                    return;
                }
            }
            // Turn 4, with the PC holding the centre and getSumLDiangleEf or getSumRDiangleEf
            // returning 4: the PC plays the random edge drawn above, and falls back to (0,1) when
            // that edge is taken.
            if ((moveTris == 4 && tris.getSumLDiangleEf() == 4 && tris.tris_matrix[1, 1] == 2)
                || (moveTris == 4 && tris.getSumRDiangleEf() == 4 && tris.tris_matrix[1, 1] == 2))
            {
                if ((tris.tris_matrix[sideI, sideJ] == 0))
                {
                    tris.tris_matrix[sideI, sideJ] = 2;
                    tris.lastRow = sideI;
                    tris.lastCol = sideJ;
                    Console.WriteLine("Il pc ha inserito in " + sideI.ToString() + "," + sideJ.ToString());
                    grafica_mostraSchema();
                    pcInsertIn(sideI, sideJ);
                }
                else
                {
                    sideI = 0;
                    sideJ = 1;
                    tris.tris_matrix[sideI, sideJ] = 2; 
                    tris.lastRow = sideI;
                    tris.lastCol = sideJ;
                    Console.WriteLine("Il pc ha inserito in " + sideI.ToString() + "," + sideJ.ToString());
                    grafica_mostraSchema();
                    pcInsertIn(sideI, sideJ);
                }
            }

            else

                if (moveTris == 2 && tris.lastCol == 0 && tris.lastRow == 1)
                {
                    // Turn 2, after the player opened on the left edge (1,0): the PC takes corner
                    // (0,0), or (2,0) when that is occupied. The cases that follow do the same for
                    // the right, top and bottom edges.
                    if (tris.tris_matrix[0, 0] == 0)
                    {
                        tris.tris_matrix[0, 0] = 2;
                        tris.lastRow = 0;
                        tris.lastCol = 0;

                        Console.WriteLine("Il pc inserisce in 0,0");

                        grafica_mostraSchema();

                        pcInsertIn(0, 0);
                    }
                    else
                    {
                        tris.tris_matrix[2, 0] = 2;
                        tris.lastRow = 2;
                        tris.lastCol = 0;

                        Console.WriteLine("Il pc inserisce in 2,0");

                        grafica_mostraSchema();

                        pcInsertIn(2, 0);
                    }
                }
                else
                    if (moveTris == 2 && tris.lastCol == 2 && tris.lastRow == 1)
                    {
                        if (tris.tris_matrix[0, 2] == 0)
                        {

                            tris.tris_matrix[0, 2] = 2;
                            tris.lastRow = 0;
                            tris.lastCol = 2;

                            Console.WriteLine("Il pc inserisce in 0,2");

                            grafica_mostraSchema();

                            pcInsertIn(0, 2);
                        }
                        else
                        {
                            tris.tris_matrix[2, 2] = 2;
                            tris.lastRow = 2;
                            tris.lastCol = 2;

                            Console.WriteLine("Il pc inserisce in 2,2");

                            grafica_mostraSchema();

                            pcInsertIn(2, 2);
                        }
                    }
                    else
                        if (moveTris == 2 && tris.lastCol == 1 && tris.lastRow == 0)
                        {
                            if (tris.tris_matrix[0, 0] == 0)
                            {
                                tris.tris_matrix[0, 0] = 2;
                                tris.lastRow = 0;
                                tris.lastCol = 0;

                                Console.WriteLine("Il pc inserisce in 0,0");

                                grafica_mostraSchema();

                                pcInsertIn(0, 0);
                            }
                            else
                            {
                                tris.tris_matrix[0, 2] = 2;
                                tris.lastRow = 0;
                                tris.lastCol = 2;

                                Console.WriteLine("Il pc inserisce in 0,2");

                                grafica_mostraSchema();

                                pcInsertIn(0, 2);
                            }
                        }
                        else
                            if (moveTris == 2 && tris.lastCol == 1 && tris.lastRow == 2)
                            {
                                if (tris.tris_matrix[2, 0] == 0)
                                {
                                    tris.tris_matrix[2, 0] = 2;
                                    tris.lastRow = 2;
                                    tris.lastCol = 0;

                                    Console.WriteLine("Il pc inserisce in 2,0");

                                    grafica_mostraSchema();

                                    pcInsertIn(2, 0);
                                }
                                else
                                {
                                    tris.tris_matrix[2, 2] = 2;
                                    tris.lastRow = 2;
                                    tris.lastCol = 2;

                                    Console.WriteLine("Il pc inserisce in 2,2");

                                    grafica_mostraSchema();

                                    pcInsertIn(2, 2);
                                }
                            }
                            else
                            {
                                // Block step, where lastCol and lastRow are the player's last
                                // move. When that column's Ef sum is 2, the first empty cell from
                                // the top gets the PC's mark; the row and then each diagonal are
                                // tested in the same way.
                                if (tris.getSumColEf(tris.lastCol) == 2)
                                {
                                    for (int i = 0; i < 3; i++)
                                    {
                                        if (tris.tris_matrix[i, tris.lastCol] == 0)
                                        {
                                            tris.tris_matrix[i, tris.lastCol] = 2;
                                            tris.lastRow = i;

                                            Console.WriteLine("Il PC inserisce in " + (i + 1).ToString() + "," + (tris.lastCol + 1).ToString());

                                            grafica_mostraSchema();

                                            pcInsertIn(i, tris.lastCol);

                                            return;
                                        }
                                    }
                                }

                                if (tris.getSumRowEf(tris.lastRow) == 2)
                                {

                                    for (int j = 0; j < 3; j++)
                                    {
                                        if (tris.tris_matrix[tris.lastRow, j] == 0)
                                        {
                                            tris.tris_matrix[tris.lastRow, j] = 2;
                                            tris.lastCol = j;

                                            Console.WriteLine("Il PC inserisce in " + tris.lastRow + "," + j.ToString());

                                            grafica_mostraSchema();

                                            pcInsertIn(tris.lastRow, j);

                                            return;
                                        }
                                    }

                                }

                                // On the diagonal through (0,0) and (2,2) the empty cell is looked
                                // for in the order (0,0), (1,1), (2,2); the other diagonal uses
                                // (0,2), (1,1), (2,0).
                                if (tris.getSumRDiangleEf() == 2)
                                {
                                    if (tris.tris_matrix[0, 0] == 0)
                                    {
                                        tris.tris_matrix[0, 0] = 2;
                                        tris.lastRow = 0;
                                        tris.lastCol = 0;

                                        Console.WriteLine("il pc inserisce in 0,0");

                                        grafica_mostraSchema();

                                        pcInsertIn(0, 0);

                                        return;

                                    }
                                    if (tris.tris_matrix[1, 1] == 0)
                                    {
                                        tris.tris_matrix[1, 1] = 2;
                                        tris.lastRow = 1;
                                        tris.lastCol = 1;

                                        Console.WriteLine("il pc inserisce in 1,1");

                                        grafica_mostraSchema();

                                        pcInsertIn(1, 1);

                                        return;

                                    }
                                    if (tris.tris_matrix[2, 2] == 0)
                                    {
                                        tris.tris_matrix[2, 2] = 2;
                                        tris.lastRow = 2;
                                        tris.lastCol = 2;

                                        Console.WriteLine("il pc inserisce in 2,2");

                                        grafica_mostraSchema();

                                        pcInsertIn(2, 2);

                                        return;

                                    }
                                }
                                if (tris.getSumLDiangleEf() == 2)
                                {
                                    if (tris.tris_matrix[0, 2] == 0)
                                    {
                                        tris.tris_matrix[0, 2] = 2;
                                        tris.lastRow = 0;
                                        tris.lastCol = 2;

                                        Console.WriteLine("il pc inserisce in 0,2");

                                        grafica_mostraSchema();

                                        pcInsertIn(0, 2);

                                        return;

                                    }
                                    else
                                        if (tris.tris_matrix[1, 1] == 0)
                                        {
                                            tris.tris_matrix[1, 1] = 2;
                                            tris.lastRow = 1;
                                            tris.lastCol = 1;

                                            Console.WriteLine("il pc inserisce in 1,1");

                                            grafica_mostraSchema();

                                            pcInsertIn(1, 1);

                                            return;

                                        }
                                        else
                                            if (tris.tris_matrix[2, 0] == 0)
                                            {
                                                tris.tris_matrix[2, 0] = 2;
                                                tris.lastRow = 2;
                                                tris.lastCol = 0;

                                                Console.WriteLine("il pc inserisce in 2,0");

                                                grafica_mostraSchema();

                                                pcInsertIn(2, 0);

                                                return;
                                            }
                                }

                                // No rule above placed a mark, so findBox plays by priority and
                                // level.
                                findBox();
                            }
        }
#endregion

#region "comandi specifici tris"
        /// <summary>
        /// Speaks the board around the last move: the row and the column that hold it, then both
        /// diagonals, each cell as empty, cross or circle. It then hands the turn back to the
        /// player without using it up.
        /// </summary>
        public void viewTris()
        {
            // On turn 1 with the player to move there are no marks yet, so only the empty board is
            // announced. When the PC opened, turn 1 is its own, so the player is on turn 2 or
            // later here.
            if (moveTris == 1)
            {
                Console.WriteLine("Schema vuoto");
                loadAndPlayClip("Schema vuoto");
            }

            else
            {
                Console.WriteLine("riga " + tris.lastRow);
                // Spoken numbers are one-based while the console shows the zero-based index;
                // lastRow 0, for example, is spoken as riga 1.
                stClipQueue.Enqueue("riga " + (tris.lastRow + 1).ToString());
                for (int i = 0; i < 3; i++)
                {

                    switch (tris.tris_matrix[tris.lastRow, i])
                    {
                        case 0:
                            stClipQueue.Enqueue("vuota");
                            break;

                        case 1:
                            stClipQueue.Enqueue("croce");
                            break;

                        case 2:
                            stClipQueue.Enqueue("cerchio");
                            break;
                    }
                    Console.Write(tris.tris_matrix[tris.lastRow, i].ToString());
                }
                Console.WriteLine();
                Console.WriteLine("colonna " + tris.lastCol);
                stClipQueue.Enqueue("Colonna " + (tris.lastCol+1).ToString());
                for (int j = 0; j < 3; j++)
                {
                    Console.Write(tris.tris_matrix[j, tris.lastCol]);
                    saySymbol(tris.tris_matrix[j, tris.lastCol]);
                }
                Console.WriteLine();
                Console.WriteLine("diagonale che scende a destra");
                Console.WriteLine(tris.tris_matrix[0,0] + " " + tris.tris_matrix[1,1] + " " + tris.tris_matrix[2,2]);

                stClipQueue.Enqueue("diagonale che scende a destra");
                saySymbol(tris.tris_matrix[0, 0]);
                saySymbol(tris.tris_matrix[1, 1]);
                saySymbol(tris.tris_matrix[2, 2]);

                Console.WriteLine("diagonale che scende a sinistra");
                Console.WriteLine(tris.tris_matrix[0,2] + " " + tris.tris_matrix[1,1] + " " + tris.tris_matrix[2,0]);

                stClipQueue.Enqueue("diagonale che scende a sinistra");
                saySymbol(tris.tris_matrix[0, 2]);
                saySymbol(tris.tris_matrix[1, 1]);
                saySymbol(tris.tris_matrix[2, 0]);

                // The readout can be stopped with Ctrl, and input stays locked while it plays.
                sayList(true);

            }
            // Paired with the increment in playGio, so the turn number stays the same after the
            // readout.
            moveTris = moveTris - 1;

            playGio();
        }

        /// <summary>
        /// Reports whether any line through the last move matches sumPlayer, by the values Tris
        /// returns. Only that row, that column and the two diagonals are tested, since a new three
        /// in a row must include the last cell; both diagonals are tested even when the cell lies
        /// on neither.
        /// </summary>
        public bool CheckTris( int sumPlayer)
        {
            bool Tris = false;

            if (tris.getTrisRow(tris.lastRow) == sumPlayer)
            {
                Tris = true;
            }
            if (tris.getTrisCol(tris.lastCol) == sumPlayer)
            {
                Tris = true;
            }
            if (tris.getTrisLDiangle() == sumPlayer)
            {
                Tris = true;
            }
            if (tris.getTrisRDiangle() == sumPlayer)
            {
                Tris = true;
            }
            return Tris;
        }

        #endregion

        #region "IA pc"
        /// <summary>
        /// Winning move. It looks for the first row, then column, then diagonal whose Ef sum from
        /// Tris is 4, puts the PC's mark on the first empty cell of that line and returns true.
        /// </summary>
        private bool findAttack()
        {
            bool trovata = false;

            for (int i = 0; i < 3; i++)
            {
                // A matching row with no empty cell places nothing, and the search moves on to the
                // next row.
                if (tris.getSumRowEf(i) == 4)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (tris.tris_matrix[i, j] == 0)
                        {
                            tris.tris_matrix[i, j] = 2;
                            tris.lastRow = i;
                            tris.lastCol = j;

                            Console.WriteLine("Il PC ha inserito in " + i.ToString() + "," + j.ToString());

                            grafica_mostraSchema();

                            pcInsertIn(i, j);

                            trovata = true;
                            return trovata;
                        }
                    }
                }
            }
            for (int j = 0; j < 3; j++)
            {
                if (tris.getSumColEf(j) == 4)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (tris.tris_matrix[i, j] == 0)
                        {
                            tris.tris_matrix[i, j] = 2;
                            tris.lastRow = i;
                            tris.lastCol = j;

                            trovata = true;
                            Console.WriteLine("Il PC ha inserito in " + i.ToString() + "," + j.ToString());

                            grafica_mostraSchema();

                            pcInsertIn(i, j);

                            return trovata;
                        }
                    }
                }
            }
            // This diagonal runs through (0,0), (1,1) and (2,2), the cells tried below.
            if (tris.getSumRDiangleEf() == 4)
            {   //0,0
                if (tris.tris_matrix[0, 0] == 0)
                {
                    trovata = true;

                    Console.WriteLine("Il pc ha inserito in 0,0");

                    tris.tris_matrix[0, 0] = 2;

                    grafica_mostraSchema();

                    pcInsertIn(0, 0);

                    tris.lastRow = 0;
                    tris.lastCol = 0;

                    return trovata;
                }

                if (tris.tris_matrix[1, 1] == 0)
                {
                    trovata = true;

                    Console.WriteLine("Il pc ha inserito in 1,1");

                    tris.tris_matrix[1, 1] = 2;

                    grafica_mostraSchema();

                    pcInsertIn(1, 1);

                    tris.lastRow = 1;
                    tris.lastCol = 1;

                    return trovata;
                }

                if (tris.tris_matrix[2, 2] == 0)
                {
                    trovata = true;

                    Console.WriteLine("Il pc ha inserito in 2,2");

                    tris.tris_matrix[2, 2] = 2;

                    grafica_mostraSchema();

                    pcInsertIn(2, 2);

                    tris.lastRow = 2;
                    tris.lastCol = 2;

                    return trovata;
                }
            }

            if (tris.getSumLDiangleEf() == 4)
            {
                if (tris.tris_matrix[0, 2] == 0)
                {
                    trovata = true;

                    Console.WriteLine("Il pc ha inserito in 0,2");

                    tris.tris_matrix[0, 2] = 2;

                    grafica_mostraSchema();

                    pcInsertIn(0, 2);

                    tris.lastRow = 0;
                    tris.lastCol = 2;
                    return trovata;
                }

                if (tris.tris_matrix[1, 1] == 0)
                {
                    trovata = true;
                    Console.WriteLine("Il pc ha inserito in 1,1");

                    tris.tris_matrix[1, 1] = 2;

                    grafica_mostraSchema();

                    pcInsertIn(1, 1);

                    tris.lastRow = 1;
                    tris.lastCol = 1;
                    return trovata;
                }

                if (tris.tris_matrix[2, 0] == 0)
                {
                    trovata = true;

                    Console.WriteLine("Il pc ha inserito in 2,0");

                    tris.tris_matrix[2, 0] = 2;

                    grafica_mostraSchema();

                    pcInsertIn(2, 0);

                    tris.lastRow = 2;
                    tris.lastCol = 0;
                    return trovata;
                }
            }

            return trovata;
        }

        /// <summary>
        /// Turn-4 replies for games the player opened, while the PC holds the centre. For eight
        /// placements of two crosses, one in a corner and one on an edge, the PC takes a fixed
        /// corner; crosses on (0,0) and (2,1), for example, give the PC (2,0). It returns true when
        /// it placed a mark.
        /// </summary>
        private bool completeOpening()
        {
            bool trovata = false;
            if (moveTris == 4 && tris.tris_matrix[1, 1] == 2)
            {
                if (tris.tris_matrix[0, 0] == 1 && tris.tris_matrix[2, 1] == 1)
                {
                    tris.tris_matrix[2, 0] = 2;
                    tris.lastRow = 2;
                    tris.lastCol = 0;

                    Console.WriteLine("Il pc inserisce in 2,0");

                    grafica_mostraSchema();

                    pcInsertIn(2, 0);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[0, 2] == 1 && tris.tris_matrix[2, 1] == 1)
                {
                    tris.tris_matrix[2, 2] = 2;
                    tris.lastRow = 2;
                    tris.lastCol = 2;

                    Console.WriteLine("Il pc inserisce in 2,2");

                    grafica_mostraSchema();

                    pcInsertIn(2, 2);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[0, 1] == 1 && tris.tris_matrix[2, 0] == 1)
                {
                    tris.tris_matrix[0, 0] = 2;
                    tris.lastRow = 0;
                    tris.lastCol = 0;

                    Console.WriteLine("Il pc inserisce in 0,0");

                    grafica_mostraSchema();

                    pcInsertIn(0, 0);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[0, 1] == 1 && tris.tris_matrix[2, 2] == 1)
                {
                    tris.tris_matrix[0, 2] = 2;
                    tris.lastRow = 0;
                    tris.lastCol = 2;

                    Console.WriteLine("Il pc inserisce in 0,2");

                    grafica_mostraSchema();

                    pcInsertIn(0, 2);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[1, 0] == 1 && tris.tris_matrix[0, 2] == 1)
                {
                    tris.tris_matrix[0, 0] = 2;
                    tris.lastRow = 0;
                    tris.lastCol = 0;

                    Console.WriteLine("Il pc inserisce in 0,0");

                    grafica_mostraSchema();

                    pcInsertIn(0, 0);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[1, 0] == 1 && tris.tris_matrix[2, 2] == 1)
                {
                    tris.tris_matrix[2, 0] = 2;
                    tris.lastRow = 2;
                    tris.lastCol = 0;

                    Console.WriteLine("Il pc inserisce in 2,0");

                    grafica_mostraSchema();

                    pcInsertIn(2, 0);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[1, 2] == 1 && tris.tris_matrix[0, 0] == 1)
                {
                    tris.tris_matrix[0, 2] = 2;
                    tris.lastRow = 0;
                    tris.lastCol = 2;

                    Console.WriteLine("Il pc inserisce in 0,2");

                    grafica_mostraSchema();

                    pcInsertIn(0, 2);

                    trovata = true;

                    return trovata;
                }

                if (tris.tris_matrix[1, 2] == 1 && tris.tris_matrix[2, 0] == 1)
                {
                    tris.tris_matrix[2, 2] = 2;
                    tris.lastRow = 2;
                    tris.lastCol = 2;

                    Console.WriteLine("Il pc inserisce in 2,2");

                    grafica_mostraSchema();

                    pcInsertIn(2, 2);

                    trovata = true;

                    return trovata;
                }

            }
            return trovata;

        }
#endregion

#region "ini"

        private int attendiTasti()
        {
            return 0;
        }

#endregion       
#region "grafica"

        /// <summary>
        /// Draws the board from tris_matrix. Cell (i,j) maps to the picture box named trisPb plus
        /// one-based row and column, so (0,2) is trisPb13. Crosses and circles are set; empty cells
        /// keep their current image, which grafica_avvia blanked at the start of the game.
        /// </summary>
        private void grafica_mostraSchema()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    PictureBox cpb = getPB("trisPb", i + 1, j + 1);
                    switch (tris.tris_matrix[i, j])
                    {
                        case 1:
                            {
                                try
                                {
                                    cpb.Image = Resources.croce;
                                }
                                catch { }
                                break;
                            }
                        case 2:
                            {
                                try
                                {
                                    cpb.Image = Resources.cerchio;
                                }
                                catch { }
                                break;
                            }
                    }
                }
            }
            // DoEvents lets the new images paint before the blocking speech and sleeps elsewhere
            // in the turn.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Resets all nine cells to the blank image, clears isGameCompleted and shows the current
        /// level; start calls it before making a new Tris.
        /// </summary>
        public void grafica_avvia()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    try
                    {
                        PictureBox cpb = getPB("trisPb" , i + 1, j + 1);
                        cpb.Image = Resources.blank;
                    }
                    catch { }
                }
            }
            isGameCompleted = false;
            levelLbl.Text = "Livello " + livello.ToString();

        }

        //recupera il picturebox desiderato dato il suo nome
        private PictureBox getPB(string root, int NrRow, int NrCol)
        {
            // Controls.Find with searchAllChildren set to true is needed because the designer puts
            // trisPb13, 31, 32 and 33 inside tablePanel while the other five sit on the form. A
            // name that matches no control returns null.
            string specificPb = root + NrRow.ToString() + NrCol.ToString();
            return (PictureBox)this.Controls.Find(specificPb, true).FirstOrDefault();
        }
#endregion
        /// <summary>
        /// Flashes the error with input locked, then reopens input.
        /// </summary>
        private void wrongKey()
        {
            allowUserInput(false);
            showError();
            allowUserInput(true);

        }

        private void reRoute()
        {
        }

        #region "eventi"
        /// <summary>
        /// Draws the grid lines inside the panel. With 120-pixel boxes at panel offsets 0, 123 and
        /// 246, the gaps run from 120 to 123 and from 243 to 246, and 3-pixel lines at 121 and 244
        /// fill them.
        /// </summary>
        private void tablePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graph = e.Graphics;
            // Create pen.
            using (Pen blackPen = new Pen(Color.Black, 3))
            {
                // Draw line to screen.
                Point point1 = new Point(0, 121);
                Point point2 = new Point(367, 121);

                graph.DrawLine(blackPen, point1, point2);

                point1 = new Point(0, 244);
                point2 = new Point(367, 244);

                graph.DrawLine(blackPen, point1, point2);

                point1 = new Point(121, 0);
                point2 = new Point(121, 367);

                graph.DrawLine(blackPen, point1, point2);

                point1 = new Point(244, 0);
                point2 = new Point(244, 367);

                graph.DrawLine(blackPen, point1, point2);
            }
        }

        /// <summary>
        /// Colours the cursor cell blue when enabled and white otherwise. It acts on the cell at
        /// currGioRow and currGioCol, so it has to be turned off before those change and on again
        /// after.
        /// </summary>
        private void highlightFrame(bool enabled)
        {
            PictureBox pb = getPB("trisPb", currGioRow + 1, currGioCol + 1);
            pb.BackColor = (enabled) ? Color.Blue : Color.White;
            Application.DoEvents();
        }

        /// <summary>
        /// Mouse move. The old cursor frame is cleared before the input check, so a click while
        /// input is locked only clears the frame, discards buffered keystrokes and returns.
        /// </summary>
        private void trisPb_click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            highlightFrame(false);
            SendKeys.Flush();
            if (!userInputAllowed) return;

            PictureBox pb = (PictureBox)sender;

            // Names are trisPb plus a row digit and a column digit, and trisPb is six characters
            // long, so characters 6 and 7 are the digits; trisPb23 gives row 1, column 2.
            currGioRow = int.Parse(pb.Name.Substring(6, 1)) - 1;
            currGioCol = int.Parse(pb.Name.Substring(7, 1)) - 1;

            trattaMossa();
        }
        /// <summary>
        /// Adds the spoken word for a cell value to stClipQueue, and values other than 0, 1 and 2
        /// add nothing; the caller speaks the queue with sayList.
        /// </summary>
        private void saySymbol(int casella)
        {
            switch (casella)
            {
                case 0:
                    {
                        stClipQueue.Enqueue("Vuota");
                        break;
                    }
                case 1:
                    {
                        stClipQueue.Enqueue("Croce");
                        break;
                    }
                case 2:
                    {
                        stClipQueue.Enqueue("Cerchio");
                        break;
                    }
            }
        }
        /// <summary>
        /// Handles every key for the form and returns true for each one, so no key reaches the
        /// checkboxes or the other controls. Global keys come first; the settings keys follow, only
        /// while input is open, and then the grid keys, only during an unfinished game.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl pressed alone arrives as Control plus ControlKey. It stops a stoppable list and
            // is swallowed in every other case.
            if (keyData == (Keys.Control | Keys.ControlKey))
            {
                if (isStoppable) stopPlaying = true;
                return true;
            }

            // Ctrl+N is taken only on the player's turn or once the game is over. Taken during a
            // move, the new game would run inside that move, which would then carry on over the
            // new board.
            if (keyData == (Keys.Control | Keys.N) && (userInputAllowed || isGameCompleted))
            {
                try
                {
                    // Pending speech is cancelled so that the new game is not announced behind old
                    // clips.
                    synth.SpeakAsyncCancelAll();
                }
                catch { }
                newGame();
                return true;
            }
            if (keyData == (Keys.Control | Keys.Q))
            {
                // quitApp ends the process, so no return follows.
                quitApp();
            }

            // Everything below this check is ignored while input is locked. Quit above it stays
            // available at all times.
            if (!userInputAllowed)
            {
                SendKeys.Flush();
                return true;
            }

            if (keyData == (Keys.Control | Keys.S))
            {
                // A disabled box means no Italian voice was found, so silent mode cannot be turned
                // off. When silence is turned on, the clip is spoken before the box is checked,
                // since playM stays quiet once the box is checked; when it is turned off, the box
                // is unchecked first for the same reason.
                if (silentCB.Enabled)
                {
                    if (silentCB.Checked)
                    {
                        silentCB.Checked = false;
                        loadAndPlayClip("Modalità silenziosa disattivata");
                    }
                    else
                    {
                        loadAndPlayClip("Modalità silenziosa attivata");
                        silentCB.Checked = true;
                    }
                }
                return true;
            }
            if (keyData == (Keys.Control | Keys.V))
            {            
                viewVersion();
                return true;
            }
            if (keyData == (Keys.Control | Keys.K))
            {
                skipIntroCB.Checked = !skipIntroCB.Checked;
                if (!skipIntroCB.Checked)
                {
                loadAndPlayClip("Intro attivata");
                }
                else
                {
                    loadAndPlayClip("Intro disattivata");
                }
                return true;
            }

            //Se la partita è finita non è possibile muoversi in griglia
            if (isGameCompleted) return true;

            // Arrow keys move the cursor one cell, and a move off the edge flashes the error and
            // leaves the cursor in place. For example, at column 2 Right is refused, while at
            // column 1 it clears the old frame and moves to column 2.
            if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Down)
            {
                if (keyData == Keys.Right)
                {
                    if (currGioCol == 2)
                    {
                        showError();
                        return true;
                    }
                    highlightFrame(false);
                    currGioCol += 1;
                }
                if (keyData == Keys.Left)
                {
                    if (currGioCol == 0)
                    {
                        showError();
                        return true;
                    }
                    highlightFrame(false);
                    currGioCol -= 1;
                }
                if (keyData == Keys.Up)
                {
                    if (currGioRow == 0)
                    {
                        showError();
                        return true;
                    }
                    highlightFrame(false);
                    currGioRow -= 1;
                }
                if (keyData == Keys.Down)
                {
                    if (currGioRow == 2)
                    {
                        showError();
                        return true;
                    }
                    highlightFrame(false);
                    currGioRow += 1;
                }

                highlightFrame(true);

                // The cell's content is spoken with sayList(false), which neither locks input nor
                // stops on Ctrl.
                stClipQueue.Clear();
                saySymbol(tris.tris_matrix[currGioRow, currGioCol]);
                sayList(false);

                return true;
            }

            // Enter places the mark at the cursor, as a click does.
            if (keyData == Keys.Return)
            {
                trattaMossa();
                return true;
            }
            if (keyData == (Keys.Control | Keys.T))
            {
                try
                {
                    synth.SpeakAsyncCancelAll();
                }
                catch { }
                viewTris();
                return true;
            }

            // The level keys change livello and restart at once, dropping the game in progress;
            // the new level is saved on quit.
            if (keyData == (Keys.Control | Keys.D1))
            {
                livello = 1;
                loadAndPlayClip("Livello 1");
                levelLbl.Text = "Livello " + livello.ToString();
                newGame();
                return true;
            }

            if (keyData == (Keys.Control | Keys.D2))
            {
                livello = 2;
                loadAndPlayClip("Livello 2");
                levelLbl.Text = "Livello " + livello.ToString();
                newGame();
                return true;
            }

            if (keyData == (Keys.Control | Keys.H))
            {
                myHelp();
                return true;
            }
            // Keys with no handler are swallowed as well.
            return true;
        }

        /// <summary>
        /// Clears the traffic light, announces and starts the next game; the opener keeps
        /// alternating through numeroPartite.
        /// </summary>
        private void newGame()
        {
            semaforoPb.Image = null;
            loadAndPlayClip("Nuovo gioco");
            start();
        }

        private void nuovoGiocoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same gate as Ctrl+N: a new game starts only on the player's turn or after the
            // end of a game.
            if (userInputAllowed || isGameCompleted)
                newGame();
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            quitApp();
        }

        private void aiutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualHelp();
        }

        private void versioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualVersion();
        }

        /// <summary>
        /// Shows the version dialog in silent mode. Otherwise it speaks the form title and the
        /// entry assembly's major and minor version, with the word punto between the two numbers.
        /// </summary>
        private void viewVersion()
        {
            if (silentCB.Checked)
            {
                visualVersion();
            }
            else
            {
                string msg = this.Text + " di Marco Bellini e Paolo Ferrante. versione " ;
                Version v = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                msg = msg + v.Major.ToString() + "punto";
                msg += v.Minor.ToString();
                loadAndPlayClip(msg);
            }
        }

        private void visualVersion()
        {
            Form vForm = new versionForm();
            vForm.ShowDialog();
        }

        /// <summary>
        /// Help as a dialog in silent mode, or as a stoppable spoken list of the key commands.
        /// </summary>
        private void myHelp()
        {
            if (silentCB.Checked)
            {
                visualHelp();
            }
            else
            {
                isStoppable = true;
                stClipQueue.Clear();
                stClipQueue.Enqueue("Premi Control per interrompere help");
                stClipQueue.Enqueue("Premi le frecce per muoverti nello schema");
                stClipQueue.Enqueue("Seleziona la casella premendo INVIO");
                stClipQueue.Enqueue("Control Ti per visualizzare lo schema del tris. Premere Control per interrompere");
                stClipQueue.Enqueue("Control ESSE per attivare o disattivare modalità silenziosa");
                stClipQueue.Enqueue("Control UNO per selezionare livello 1");
                stClipQueue.Enqueue("Control DUE per selezionare livello 2");
                stClipQueue.Enqueue("Control CAPPA per attivare o disattivare intro");
                stClipQueue.Enqueue("Control ENNE per nuovo gioco");
                stClipQueue.Enqueue("Control Ku per uscire");
                stClipQueue.Enqueue("Control VI per la versione");
                sayList(true);
            }
        }

        /// <summary>
        /// messageForm with argument 1 is the help dialog; the intro in silent mode uses argument
        /// 0.
        /// </summary>
        private void visualHelp()
        {
            Form helpForm = new messageForm(1);
            helpForm.ShowDialog();
        }

        /// <summary>
        /// Flashes the form red for 200 ms, restores the system control colour and plays the error
        /// sound for 775 ms, which blocks for about a second in all.
        /// </summary>
        private void showError()
        {
            BackColor = Color.Red;
            Application.DoEvents();
            Thread.Sleep(200);
            BackColor = System.Drawing.SystemColors.Control;
            Application.DoEvents();
            playSound("error", 775);
        }
        #endregion
       
        /// <summary>
        /// Switches input on or off together with its visible signs, the green or red traffic light
        /// and the blue cursor frame.
        /// </summary>
        private void allowUserInput(bool allowed)
        {
            semaforoPb.Image = (allowed) ? Resources.semaforoverde : Resources.semafororosso;
            highlightFrame(allowed);
            userInputAllowed = allowed;
            SendKeys.Flush();
            Application.DoEvents();
        }

        /// <summary>
        /// Plays a sound resource by name and blocks for duration milliseconds. Play returns at
        /// once, so the sleep keeps the stream and the player alive while the sound plays, before
        /// both are disposed.
        /// </summary>
        private void playSound(string audioType, int duration)
        {
            Application.DoEvents();
            using (Stream clip = Resources.ResourceManager.GetStream(audioType))
            using (audio = new System.Media.SoundPlayer(clip))
            {
                audio.Play();

                Thread.Sleep(duration);
            }
        }
        /// <summary>
        /// Speaks one string and waits for it to finish.
        /// </summary>
        private void loadAndPlayClip(string resource)
        {
            loadAndPlayClip(resource, true);
        }

        /// <summary>
        /// Replaces whatever clipQueue held with this one string; sync decides whether to wait.
        /// </summary>
        private void loadAndPlayClip(string resource, bool sync)
        {
            clipQueue.Clear();
            clipQueue.Enqueue(resource);
            playM(clipQueue, sync);
        }

        private void playM(Queue<string> clipList)
        {
            playM(clipQueue, true);
        }

        /// <summary>
        /// Sends each queued string to the synthesizer with SpeakAsync. When sync is true it then
        /// blocks on an empty synchronous Speak, which the synthesizer reaches only after the
        /// prompts queued before it. Nothing is said in silent mode or while a stop is pending; on
        /// every path the queue is left empty, and on the full path stopPlaying is reset.
        /// </summary>
        private void playM(Queue<string> clipQueue, bool sync)
        {
            if (stopPlaying || silentCB.Checked)
            {
                clipQueue.Clear();
                return;
            }
            while (true)
            {
                Application.DoEvents();
                // A stop during a stoppable list drops the strings not yet sent.
                if (isStoppable && stopPlaying)
                    clipQueue.Clear();
                if (clipQueue.Count > 0)
                {
                    Application.DoEvents();
                    
                    synth.SpeakAsync(clipQueue.Peek());
                    clipQueue.Dequeue();
                }
                else
                    break;
            }
            if (sync)
                synth.Speak("");
            clipQueue.Clear();
            stopPlaying = false;

        }

        /// <summary>
        /// Speaks stClipQueue one string at a time, each through loadAndPlayClip, and so waits for
        /// each to finish. Between strings DoEvents lets ProcessCmdKey see Ctrl; when canBeStopped
        /// is true this beeps, drops the rest and ends the list. A stoppable list locks input for
        /// its whole length and reopens it at the end.
        /// </summary>
        private void sayList(bool canBeStopped)
        {
            isStoppable = canBeStopped;
            if (canBeStopped)
                allowUserInput(false);
            while (true)
            {
                Application.DoEvents();
                if (stopPlaying && canBeStopped)
                {
                    System.Media.SystemSounds.Beep.Play();
                    stClipQueue.Clear();
                    break;
                }
                if (stClipQueue.Count > 0)
                {
                    Application.DoEvents();
                    loadAndPlayClip(stClipQueue.Peek());
                    stClipQueue.Dequeue();
                }
                else
                    break;
                Application.DoEvents();
            }
            // Reset so that a later Ctrl press is swallowed instead of cutting the next message
            // short.
            isStoppable = false;
            stopPlaying = false;
            if (canBeStopped)
                allowUserInput(true);
        }
        #region "finalizzazione"
        /// <summary>
        /// Reached for every close, the close box included. quitApp does not return, so the close
        /// goes no further from here.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            quitApp();
        }

        /// <summary>
        /// Cancels pending speech, says goodbye, saves the settings and ends the process with exit
        /// code 0.
        /// </summary>
        private void quitApp()
        {
            try
            {
                synth.SpeakAsyncCancelAll();
            }
            catch { }
            // Spoken synchronously, so the goodbye finishes before the process exits.
            loadAndPlayClip("Esci dal gioco");
            // The three keys written here are the ones the constructor reads back. Bool values are
            // written as True or False, which Boolean.Parse accepts.
            // A file that cannot be opened, as in a folder that is not writable, loses the
            // settings but not the exit.
            try
            {
                using (StreamWriter wr = new StreamWriter(ConfigFileName))
                {
                    wr.WriteLine(INI_SILENT + "=" + silentCB.Checked.ToString());
                    wr.WriteLine(INI_SKIPINTRO + "=" + skipIntroCB.Checked.ToString());
                    wr.WriteLine(INI_LEVEL + "=" + livello.ToString());
                }
            }
            catch { }
            Environment.Exit(0);
        }
        #endregion
   }
} // namespace tris
