using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UniaoSped.Tests
{
    // Answers, in order, the modal dialogs that the code under test opens (Mono lists a MessageBox in
    // Application.OpenForms), from a timer on the UI thread, and keeps their captions. A dialog with no
    // answer left is closed, so that a test fails instead of hanging.
    internal sealed class Dialogs : IDisposable
    {
        public readonly List<string> Captions = new List<string>();
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 100 };

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && answered.Add(form))
                    {
                        Captions.Add(form.Text);
                        if (this.answers.Count > 0)
                            this.answers.Dequeue()(form);
                        else
                            form.Close();
                    }
                }
            };
            timer.Start();
        }

        public static Action<Form> Press(string button)
        {
            return form => form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        public static Action<Form> Type(string text, string button)
        {
            return form =>
            {
                form.Controls.OfType<TextBox>().Single().Text = text;
                Press(button)(form);
            };
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
