using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tris.Tests
{
    /// <summary>
    /// A real Form1 driven through its own entry points, as a player drives it, with what it writes
    /// and says recorded. The System.Speech stand-in writes each spoken phrase behind "[voce] ".
    /// </summary>
    public class Partita : IDisposable
    {
        private const string Voce = "[voce] ";
        private const BindingFlags Privato = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly Form1 form;
        private readonly Ascolto uscita = new Ascolto();
        private readonly TextWriter uscitaVera = Console.Out;

        /// <summary>
        /// Form1 reads tris.ini beside the program that runs it, here the test host.
        /// </summary>
        public static readonly string Ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "tris.ini");

        /// <summary>
        /// The dialogs answered by Rispondi, by type name, in the order they opened.
        /// </summary>
        public readonly List<string> dialoghi = new List<string>();
        private Timer timer;

        public Partita(string ini = null)
        {
            File.Delete(Ini);
            if (ini != null)
                File.WriteAllText(Ini, ini);
            Console.SetOut(uscita);
            try
            {
                form = new Form1();
            }
            finally
            {
                File.Delete(Ini);
            }
            // The window is never shown, which leaves the screen to the program that the quit
            // test starts; its handle takes the keys that BeginInvoke posts.
            IntPtr finestra = form.Handle;
        }

        /// <summary>
        /// What the start timer does once the window is up: the voice check, the intro, the first game.
        /// </summary>
        public void Avvia()
        {
            Chiama("startTimer_Tick", form, EventArgs.Empty);
        }

        public object Chiama(string metodo, params object[] argomenti)
        {
            return typeof(Form1).GetMethod(metodo, Privato).Invoke(form, argomenti);
        }

        public object this[string campo]
        {
            get { return typeof(Form1).GetField(campo, Privato).GetValue(form); }
            set { typeof(Form1).GetField(campo, Privato).SetValue(form, value); }
        }

        public T Controllo<T>(string nome) where T : class
        {
            return (T)this[nome];
        }

        public Tris Tris
        {
            get { return (Tris)this["tris"]; }
        }

        public void Tasto(Keys tasto)
        {
            Message msg = new Message();
            Chiama("ProcessCmdKey", msg, tasto);
        }

        /// <summary>
        /// A left click on the cell, row and column 0..2, through the MouseClick event that the
        /// designer wires.
        /// </summary>
        public void Clic(int riga, int colonna)
        {
            PictureBox cella = Controllo<PictureBox>("trisPb" + (riga + 1) + (colonna + 1));
            typeof(Control).GetMethod("OnMouseClick", Privato).Invoke(cella, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, 60, 0) });
        }

        /// <summary>
        /// Sets the board from three rows of X (player), O (PC) and '.', and the move number.
        /// </summary>
        public void Metti(string schema, int mossa)
        {
            string[] righe = schema.Split('/');
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Tris.tris_matrix[i, j] = ".XO".IndexOf(righe[i][j]);
            this["moveTris"] = mossa;
        }

        public string Schema()
        {
            return String.Join("/", Enumerable.Range(0, 3).Select(i =>
                new string(Enumerable.Range(0, 3).Select(j => ".XO"[Tris.tris_matrix[i, j]]).ToArray())));
        }

        public int Conta(char segno)
        {
            return Schema().Count(c => c == segno);
        }

        public string Scritto
        {
            get { return uscita.ToString(); }
        }

        public List<string> Detto
        {
            get
            {
                return Scritto.Split('\n').Where(r => r.StartsWith(Voce))
                    .Select(r => r.Substring(Voce.Length).TrimEnd('\r')).ToList();
            }
        }

        /// <summary>
        /// Waits for a phrase that the stand-in speaks in the background, after an asynchronous call.
        /// </summary>
        public bool Attendi(string frase)
        {
            for (int i = 0; i < 50 && !Detto.Contains(frase); i++)
                System.Threading.Thread.Sleep(100);
            return Detto.Contains(frase);
        }

        /// <summary>
        /// Runs azione on the game's thread as if a key arrived while frase was heard. The stand-in
        /// speaks at once, so its speaking thread is held here for a while, as the phrase would
        /// last: the key then comes while the game waits in Speak, not in the instant before.
        /// </summary>
        public void AllaFrase(string frase, Action azione)
        {
            uscita.riga = r =>
            {
                if (r == Voce + frase)
                {
                    System.Threading.Thread.Sleep(500);
                    form.BeginInvoke(azione);
                }
            };
        }

        /// <summary>
        /// Answers each modal dialog that opens from now on by pressing its button for risposta.
        /// </summary>
        public void Rispondi(DialogResult risposta)
        {
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Mono's MessageBox sets no DialogResult on its Yes button: its text tells it.
                    Button bottone = Bottoni(dialogo).FirstOrDefault(b => b.Visible &&
                        (b.DialogResult == risposta || b.Text == risposta.ToString()));
                    if (bottone == null)
                        continue;
                    dialoghi.Add(dialogo.GetType().Name);
                    bottone.PerformClick();
                }
            };
            timer.Start();
        }

        private static IEnumerable<Button> Bottoni(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (Button b in Bottoni(c))
                    yield return b;
            }
        }

        public void Dispose()
        {
            Console.SetOut(uscitaVera);
            if (timer != null)
                timer.Stop();
        }

        /// <summary>
        /// Standard output, written by the game and by the stand-in's speaking thread at once.
        /// </summary>
        private class Ascolto : StringWriter
        {
            public Action<string> riga;

            public override void Write(char value)
            {
                lock (this) base.Write(value);
            }

            public override void Write(char[] buffer, int index, int count)
            {
                lock (this) base.Write(buffer, index, count);
            }

            public override void Write(string value)
            {
                lock (this) base.Write(value);
            }

            public override void WriteLine(string value)
            {
                lock (this) base.WriteLine(value);
                if (riga != null)
                    riga(value);
            }

            public override string ToString()
            {
                lock (this) return base.ToString();
            }
        }
    }
}
