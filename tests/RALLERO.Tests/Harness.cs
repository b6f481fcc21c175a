using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RALLERO.Tests
{
    // The form as Program creates it, shown, with a ground station serving its pipe. Message
    // boxes that the form shows are answered in turn from Answers (OK when none is left) and
    // their texts kept in Boxes.
    sealed class Harness : IDisposable
    {
        public readonly Form_groundcontrol Form;
        public readonly Pipe_Server Station = new Pipe_Server { PipeName = @"\\.\Pipe\Elradex_p_swj_dmz" };
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public readonly List<string> Boxes = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private NamedPipeClientStream link;

        public Harness(bool withStation = true, string beforeShow = null)
        {
            timer.Tick += (s, e) => AnswerBoxes();
            timer.Start();
            if (withStation) Station.Start();
            Form = new Form_groundcontrol();
            if (beforeShow != null) Send(beforeShow);
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form_groundcontrol).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public GMapControl Map => Get<GMapControl>("GMap_main");
        public List<s_flypoints> Points => Get<List<s_flypoints>>("L_FlyPoints");
        public ListView List => Get<ListView>("listView_flypoints");

        // Raises a control's own event through its On... method, as Windows Forms does.
        public static void Raise(Control control, string name, EventArgs e)
        {
            control.GetType().GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public void Mouse(string name, int x, int y, MouseButtons button = MouseButtons.Left, int delta = 0)
        {
            Raise(Map, name, new MouseEventArgs(button, 1, x, y, delta));
        }

        // A user's click on the map: the pointer moves there, presses and releases.
        public void Click(int x, int y)
        {
            Mouse("MouseMove", x, y, MouseButtons.None);
            Mouse("MouseDown", x, y);
            Mouse("MouseClick", x, y);
            Mouse("MouseUp", x, y);
        }

        // Pumps the form's messages until the condition holds or five seconds pass.
        public static bool Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }

        // Sends one frame over the form's pipe, as the ground station does, and lets the form take it.
        public void Send(string hex)
        {
            if (link == null)
            {
                link = new NamedPipeClientStream(".", "Elradex_p_dmz", PipeDirection.InOut);
                link.Connect(5000);
            }
            byte[] frame = hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
            link.Write(frame, 0, frame.Length);
            link.Flush();
            Stopwatch watch = Stopwatch.StartNew();
            Until(() => watch.ElapsedMilliseconds > 300);
        }

        private void AnswerBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
            }
        }

        public void Dispose()
        {
            Form.Close();
            Station.Stop();
            if (link != null) link.Dispose();
            timer.Dispose();
        }
    }
}
