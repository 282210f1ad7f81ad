// Stand-in for the phone's screen, touch and dispatcher: prints the current page on the console and
// takes input lines (type NAME TEXT, tap TEXT, back); see README.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    internal class Screen : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly PhoneApplicationFrame frame;
        Dictionary<string, Action> taps;
        int outstanding;
        bool closed;

        Screen(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        // Async completions, such as WebClient's, come back to the start thread.
        public override void Post(SendOrPostCallback d, object state)
        {
            // Unlike the base SynchronizationContext, which sends posted work to the thread pool,
            // work here waits in the queue until Do runs it on the screen's thread.
            queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref outstanding);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref outstanding);
        }

        internal static void Run(PhoneApplicationFrame frame, Action start)
        {
            var caller = Current;
            var screen = new Screen(frame);
            SetSynchronizationContext(screen);
            try
            {
                screen.Do(() =>
                {
                    PhoneApplicationService.Current.Launch();
                    start();
                });
                for (string line; !screen.closed && (line = Console.ReadLine()) != null;)
                {
                    var act = screen.Input(line);
                    if (act == null)
                        Console.WriteLine("? type NAME TEXT | tap TEXT | back");
                    else
                        screen.Do(act);
                }
                if (!screen.closed)
                    PhoneApplicationService.Current.Close();
            }
            finally
            {
                SetSynchronizationContext(caller);
            }
        }

        // Runs the act and the work it queues until no async operation is outstanding, then shows the
        // page. An exception that no handler marks handled closes the app, as on the phone.
        void Do(Action act)
        {
            Post(_ => act(), null);
            while (!closed)
            {
                var idle = Volatile.Read(ref outstanding) == 0;
                if (queue.TryTake(out var work, idle ? 0 : 100))
                {
                    try
                    {
                        work();
                    }
                    catch (Exception e) when (!Application.Current.Handle(e))
                    {
                        Console.WriteLine(e.Message);
                        closed = true;
                    }
                }
                else if (idle)
                {
                    Print();
                    return;
                }
            }
        }

        Action Input(string line)
        {
            var words = line.Split(' ', 3);
            switch (words[0])
            {
                case "type" when words.Length > 1 && ((PhoneApplicationPage)frame.Content).FindName(words[1]) is TextBox box:
                    return () =>
                    {
                        box.Focus();
                        box.Text = words.Length > 2 ? words[2] : "";
                    };
                case "tap" when line.Length > 4 && taps.TryGetValue(line.Substring(4), out var tap):
                    return tap;
                case "back":
                    return () =>
                    {
                        if (frame.CanGoBack)
                            frame.GoBack();
                        else
                        {
                            PhoneApplicationService.Current.Close();
                            closed = true;
                        }
                    };
            }
            return null;
        }

        void Print()
        {
            var page = (PhoneApplicationPage)frame.Content;
            var lines = new List<string> { "== " + page.GetType().Name + " ==" };
            taps = new Dictionary<string, Action>();
            Show(page.Content, lines);
            // App-bar buttons take no focus.
            foreach (ApplicationBarIconButton button in page.ApplicationBar?.Buttons ?? new ArrayList())
                Button(button.Text, button.RaiseClick, lines);
            lines.ForEach(Console.WriteLine);
        }

        void Show(object element, List<string> lines)
        {
            switch (element)
            {
                case StackPanel panel:
                    panel.Children.ForEach(child => Show(child, lines));
                    break;
                case TextBlock block:
                    lines.Add(block.Text);
                    break;
                case TextBox box:
                    lines.Add(box.Name + ": " + box.Text);
                    break;
                case ProgressBar bar:
                    lines.Add(bar.Name + ": " + (bar.IsIndeterminate ? "running" : "stopped"));
                    break;
                case Button button:
                    Button((string)button.Content, () =>
                    {
                        button.Focus();
                        button.RaiseClick();
                    }, lines);
                    break;
                case LongListSelector list:
                    foreach (IEnumerable group in list.ItemsSource)
                    {
                        lines.Add(Line(list.GroupHeaderTemplate, group));
                        foreach (var item in group)
                        {
                            var text = Line(list.ItemTemplate, item);
                            lines.Add("  " + text);
                            taps.TryAdd(text, () => list.TapItem(item));
                            taps.TryAdd(text.Split(' ')[0], () => list.TapItem(item));
                        }
                    }
                    break;
            }
        }

        // The texts that a template shows for its data, on one line.
        string Line(DataTemplate template, object data)
        {
            var lines = new List<string>();
            Show(template.Load(data), lines);
            return string.Join(" ", lines);
        }

        void Button(string label, Action tap, List<string> lines)
        {
            lines.Add("[" + label + "]");
            taps.TryAdd(label, tap);
        }
    }
}
