// Part of the Android stand-in (not an Android API): what the device shows to its user beside the
// app's pages, handed to the host: toasts and screens of other apps (Shown), and the dialogs that wait
// for the user's answer (alerts, action sheets, prompts and snackbars of the app).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceHost
{
    public static class Screen
    {
        static readonly List<Dialog> dialogs = new List<Dialog>();

        /// <summary>Toasts, and what the app opened outside itself, in order.</summary>
        public static readonly List<string> Items = new List<string>();

        public static event Action<string> Shown;

        /// <summary>How many pages show their busy indicator now.</summary>
        public static int Busy { get; internal set; }

        /// <summary>The dialogs open now, the newest last.</summary>
        public static IReadOnlyList<Dialog> Dialogs
        {
            get
            {
                lock (dialogs)
                    return dialogs.ToList();
            }
        }

        internal static void Show(string text)
        {
            lock (Items)
                Items.Add(text);
            Shown?.Invoke(text);
        }

        internal static void Open(Dialog dialog)
        {
            lock (dialogs)
                dialogs.Add(dialog);
            Shown?.Invoke(dialog.ToString());
        }

        internal static void Close(Dialog dialog)
        {
            lock (dialogs)
                dialogs.Remove(dialog);
        }
    }

    public class Dialog
    {
        readonly Action<string> answer;

        internal Dialog(string kind, string title, string message, IEnumerable<string> buttons, Action<string> answer)
        {
            Kind = kind;
            Title = title;
            Message = message;
            Buttons = buttons.Where(b => !string.IsNullOrEmpty(b)).ToList();
            this.answer = answer;
        }

        /// <summary>"alert", "action sheet", "prompt" or "snackbar".</summary>
        public string Kind { get; }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        /// <summary>Taps a button (for a prompt: the text typed, or its cancel button); on the main thread.</summary>
        public void Answer(string buttonOrText)
        {
            Screen.Close(this);
            MainLoop.Post(() => answer(buttonOrText));
        }

        /// <summary>Dismisses it as the back key does.</summary>
        public void Dismiss() => Answer(null);

        public override string ToString() =>
            $"[{Kind}] {Title} {Message} " + string.Join(" ", Buttons.Select(b => "(" + b + ")"));
    }
}
