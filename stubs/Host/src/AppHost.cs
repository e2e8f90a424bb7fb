// The host example's engine (not part of the product): it starts the app as Android does, through the
// Android stand-in's DeviceHost (MainApplication, SplashActivity, then MainActivity), reads the screen as
// text (page title, toolbar, labels, fields, buttons, tapped images, switches, pickers, list rows from
// their templates, tabs, the master menu, a popup, an open alert and the toasts) and carries out one
// command at a time on the app's main thread. Program.cs and the start tests drive it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using DeviceHost;
using Syncfusion.ListView.XForms;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfNumericUpDown.XForms;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using XButton = Xamarin.Forms.Button;
using XSwitch = Xamarin.Forms.Switch;

namespace Host
{
    public class AppHost
    {
        public const string Help = "Commands: tap TEXT | tap #N (a switch or box) | type FIELD = TEXT | pick ROW | pick FIELD = ITEM"
            + " | hold ROW | swipe ROW | answer BUTTON | back | wait SECONDS | share FILE | quit   (FIELD: #N or its name)";

        static readonly Assembly head = typeof(DravoVio.Droid.MainActivity).Assembly;
        int notesFrom;
        int outboxFrom;

        /// <summary>Starts the app on a "tablet" or "phone" screen and waits until it shows its first page.</summary>
        public void Start(string idiom)
        {
            Display.Use(idiom);
            lock (DeviceHost.Screen.Items)
                notesFrom = DeviceHost.Screen.Items.Count;
            lock (HostOutbox.Items)
                outboxFrom = HostOutbox.Items.Count;
            Activities.Launch(head);
            var until = DateTime.Now.AddSeconds(60);
            while (MainLoop.Crash == null && DateTime.Now < until
                && !MainLoop.Invoke(() => Activities.Current is DravoVio.Droid.MainActivity && Application.Current?.MainPage != null))
                Thread.Sleep(100);
            Settle();
        }

        /// <summary>The user leaves the app: its activities stop (the app saves its state) and end.</summary>
        public void Quit()
        {
            if (MainLoop.Crash == null)
                Activities.Quit();
        }

        public string Screen()
        {
            if (MainLoop.Crash != null)
                return "The app has crashed: " + MainLoop.Crash;
            return MainLoop.Invoke(() => new Walk(this).Text());
        }

        /// <summary>Carries out one command; returns what went wrong, or "".</summary>
        public string Do(string command)
        {
            lock (DeviceHost.Screen.Items)
                notesFrom = DeviceHost.Screen.Items.Count;
            lock (HostOutbox.Items)
                outboxFrom = HostOutbox.Items.Count;
            string[] parts = command.Trim().Split(new[] { ' ' }, 2);
            string verb = parts[0].ToLowerInvariant();
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            string result;
            try
            {
                switch (verb)
                {
                    case "":
                        return "";
                    case "quit":
                        Quit();
                        return "";
                    case "wait":
                        Thread.Sleep(TimeSpan.FromSeconds(double.Parse(arg, CultureInfo.InvariantCulture)));
                        return "";
                    case "back":
                        result = Back();
                        break;
                    case "answer":
                        result = Answer(arg);
                        break;
                    case "share":
                        result = Share(arg);
                        break;
                    case "tap":
                    case "type":
                    case "pick":
                    case "hold":
                    case "swipe":
                        result = MainLoop.Invoke(() => new Walk(this).Do(verb, arg));
                        break;
                    default:
                        return "Unknown command. " + Help;
                }
            }
            catch (InvalidOperationException e) when (e.InnerException != null)
            {
                result = "The app failed: " + e.InnerException;
            }
            catch (FormatException e)
            {
                return e.Message;
            }
            Settle();
            return result;
        }

        /// <summary>Waits until the screen has stayed the same, and not busy, for a second (at most 15 s).</summary>
        void Settle()
        {
            string last = null;
            int same = 0;
            var until = DateTime.Now.AddSeconds(15);
            while (DateTime.Now < until && MainLoop.Crash == null && same < 3)
            {
                Thread.Sleep(400);
                string now = Screen();
                same = now == last && !now.Contains("(busy)") ? same + 1 : 0;
                last = now;
            }
        }

        static string Back()
        {
            var dialog = DeviceHost.Screen.Dialogs.LastOrDefault();
            if (dialog != null)
                dialog.Dismiss();
            else
                Activities.Back();
            return "";
        }

        static string Answer(string text)
        {
            var dialog = DeviceHost.Screen.Dialogs.LastOrDefault();
            if (dialog == null)
                return "No alert is open.";
            string button = dialog.Buttons.FirstOrDefault(b => Same(b, text)) ?? (dialog.Kind == "prompt" ? text : null);
            if (button == null)
                return $"The alert has no button '{text}'.";
            dialog.Answer(button);
            return "";
        }

        /// <summary>Another app shares a file into this one: Android's Send intent to the activity that takes it.</summary>
        static string Share(string path)
        {
            string file = Path.GetFullPath(path);
            if (!File.Exists(file))
                return "No file " + file;
            var receiver = head.GetTypes().First(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(Intent.ActionSend)));
            var intent = new Intent(Android.App.Application.Context, receiver)
            {
                Action = Intent.ActionSend,
                ClipData = ClipData.NewRawUri("", Android.Net.Uri.FromFile(new Java.IO.File(file))),
            };
            intent.PutExtra(Intent.ExtraSubject, Path.GetFileName(file));
            Activities.Start(intent);
            return "";
        }

        static string Norm(string text) => string.Join(" ", (text ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();

        static bool Same(string a, string b) => Norm(a) == Norm(b);

        /// <summary>One reading of the screen: its text and what on it can be tapped, typed into or picked.</summary>
        sealed class Walk
        {
            readonly AppHost host;
            readonly StringBuilder text = new StringBuilder();
            readonly List<(string text, Func<Action> tap)> taps = new List<(string, Func<Action>)>();
            readonly List<(string text, Action pick, Action hold, Action swipe, bool menu)> rows = new List<(string, Action, Action, Action, bool)>();
            readonly List<Field> fields = new List<Field>();
            readonly List<ToolbarItem> tools = new List<ToolbarItem>();
            string lastLabel;
            int depth;
            bool inMenu;

            sealed class Field
            {
                public string Name;
                public Action<string> Type;
                public Action Toggle;
                public List<string> Items;
                public Action<int> Pick;
            }

            public Walk(AppHost host)
            {
                this.host = host;
                var main = Application.Current?.MainPage;
                if (main == null)
                    return;
                var modals = main.Navigation.ModalStack;
                Page(modals.Count > 0 ? modals[modals.Count - 1] : main);
            }

            public string Text()
            {
                if (Application.Current?.MainPage == null)
                    Line("(no page yet)");
                if (DeviceHost.Screen.Busy > 0)
                    Line("(busy)");
                foreach (var dialog in DeviceHost.Screen.Dialogs)
                    Line(dialog.ToString());
                lock (DeviceHost.Screen.Items)
                    foreach (var note in DeviceHost.Screen.Items.Skip(host.notesFrom))
                        Line(note);
                lock (HostOutbox.Items)
                    foreach (var note in HostOutbox.Items.Skip(host.outboxFrom))
                        Line(note);
                return text.ToString().TrimEnd();
            }

            public string Do(string verb, string arg)
            {
                string target = arg, value = null;
                int eq = arg.IndexOf('=');
                if (eq >= 0 && (verb == "type" || verb == "pick"))
                {
                    target = arg.Substring(0, eq).Trim();
                    value = arg.Substring(eq + 1).Trim();
                }
                if (verb == "type" || value != null)
                {
                    var field = FindField(target);
                    if (field == null)
                        return $"No field '{target}'.";
                    if (value == null)
                        return "Write: type FIELD = TEXT";
                    if (field.Items != null)
                    {
                        int index = Match(field.Items, value, s => s);
                        if (index < 0)
                            return $"'{target}' has no item '{value}'.";
                        field.Pick(index);
                    }
                    else if (field.Toggle != null)
                        return $"{target} is a switch or box: tap it.";
                    else
                        field.Type(value);
                    return "";
                }
                if (verb == "tap" && target.StartsWith("#"))
                {
                    var field = FindField(target);
                    if (field?.Toggle == null)
                        return $"{target} is not a switch or box.";
                    field.Toggle();
                    return "";
                }
                // The text as written first, then any that contains it: buttons and labels, then list
                // rows (the menu's last), then the items of pickers.
                foreach (bool exact in new[] { true, false })
                {
                    Func<string, bool> fits = t => exact ? Same(t, target) : Norm(t).Contains(Norm(target));
                    if (verb == "tap")
                        foreach (var (_, tap) in taps.Where(t => fits(t.text)))
                        {
                            var action = tap();
                            if (action != null)
                            {
                                action();
                                return "";
                            }
                        }
                    var row = rows.Where(r => fits(r.text)).OrderBy(r => r.menu).FirstOrDefault();
                    var act = verb == "hold" ? row.hold : verb == "swipe" ? row.swipe : row.pick;
                    if (act != null)
                    {
                        act();
                        return "";
                    }
                    foreach (var field in fields.Where(f => f.Items != null && (verb == "tap" || verb == "pick")))
                    {
                        int index = field.Items.FindIndex(i => fits(i));
                        if (index >= 0)
                        {
                            field.Pick(index);
                            return "";
                        }
                    }
                }
                return $"Nothing to {verb} named '{target}'.";
            }

            Field FindField(string name)
            {
                string n = name.TrimStart('#');
                if (int.TryParse(n, out int number))
                    return number >= 1 && number <= fields.Count ? fields[number - 1] : null;
                int index = Match(fields, name, f => f.Name);
                return index >= 0 ? fields[index] : null;
            }

            static int Match<T>(List<T> items, string wanted, Func<T, string> textOf)
            {
                int index = items.FindIndex(i => Same(textOf(i), wanted));
                return index >= 0 ? index : items.FindIndex(i => Norm(textOf(i)).Contains(Norm(wanted)));
            }

            void Line(string line) => text.Append(' ', depth * 2).AppendLine(line);

            static string Short(string line) => line.Length > 100 ? line.Substring(0, 97) + "..." : line;

            void Page(Page page)
            {
                // The toolbar shows the items of every page on the way to the one in front.
                tools.AddRange(page.ToolbarItems.Where(t => !string.IsNullOrEmpty(t.Text)));
                switch (page)
                {
                    case MasterDetailPage masterDetail:
                        Page(masterDetail.Detail);
                        tools.Clear();
                        Menu(masterDetail.Master);
                        break;
                    case FlyoutPage flyout:
                        Page(flyout.Detail);
                        tools.Clear();
                        Menu(flyout.Flyout);
                        break;
                    case NavigationPage navigation:
                        Page(navigation.CurrentPage);
                        break;
                    case TabbedPage tabbed:
                        Line("Tabs: " + string.Join(" | ", tabbed.Children.Select(c => c == tabbed.CurrentPage ? "*" + c.Title + "*" : c.Title)));
                        foreach (var child in tabbed.Children)
                        {
                            var tab = child;
                            taps.Add((tab.Title, () => () => tabbed.CurrentPage = tab));
                        }
                        Page(tabbed.CurrentPage);
                        break;
                    case CarouselPage carousel:
                        Page(carousel.CurrentPage);
                        break;
                    case ContentPage content:
                        Line("== " + content.Title + " ==" + (content.Navigation.NavigationStack.Count > 1 ? "  (back)" : ""));
                        if (tools.Count > 0)
                            Line("Toolbar: " + string.Join(" ", tools.Select(t => "[" + t.Text + ((t.IconImageSource as FileImageSource)?.File is string icon ? " " + icon : "") + "]")));
                        foreach (var tool in tools)
                        {
                            var item = tool;
                            taps.Add((item.Text, () => ((IMenuItemController)item).Activate));
                        }
                        Element(content.Content);
                        break;
                }
            }

            void Menu(Page master)
            {
                Line("Menu:");
                depth++;
                inMenu = true;
                if (master is ContentPage content)
                    Element(content.Content);
                inMenu = false;
                depth--;
            }

            void Element(Element e)
            {
                if (e == null || e is VisualElement visual && !visual.IsVisible)
                    return;
                switch (e)
                {
                    case Label label:
                        string labelText = CollapseSpaces(label.Text ?? label.FormattedText?.ToString());
                        if (labelText.Length > 0)
                        {
                            Line(Short(labelText));
                            lastLabel = labelText;
                            taps.Add((labelText, () => TapUp(label)));
                        }
                        return;
                    case XButton button:
                        // A button with no text shows by its image file, as a tapped image does.
                        string caption = string.IsNullOrEmpty(button.Text) ? (button.ImageSource as FileImageSource)?.File : button.Text;
                        if (!string.IsNullOrEmpty(caption))
                        {
                            Line("[" + caption + "]" + (button.IsEnabled ? "" : " (disabled)"));
                            taps.Add((caption, () => TapOn(button)));
                        }
                        return;
                    case Image image:
                        // An image that is tapped and has no caption beside it shows by its file name (or AutomationId).
                        var imageTap = TapOn(image) ?? TapOn(image.Parent);
                        string imageName = (image.Source as FileImageSource)?.File ?? image.AutomationId;
                        if (imageTap != null && imageName != null && !(image.Parent is Layout<View> around && around.Children.Any(c => c is Label && c.IsVisible)))
                        {
                            Line("[" + imageName + "]" + (image.IsEnabled ? "" : " (disabled)"));
                            taps.Add((imageName, () => image.IsEnabled ? imageTap : null));
                        }
                        return;
                    case Entry entry:
                        // Typing sets Text in one step, so TextChanged is raised once with the
                        // whole value, while typing on a device raises it once per keystroke.
                        Input("Entry", entry.Placeholder, entry.IsPassword ? new string('*', (entry.Text ?? "").Length) : entry.Text, v => entry.Text = v);
                        return;
                    case Editor editor:
                        Input("Editor", editor.Placeholder, editor.Text, v => editor.Text = v);
                        return;
                    case SearchBar search:
                        Input("Search", search.Placeholder, search.Text, v => { search.Text = v; search.OnSearchButtonPressed(); });
                        return;
                    case DatePicker date:
                        Input("Date", null, date.Date.ToString("d", CultureInfo.InvariantCulture), v => date.Date = DateTime.Parse(v, CultureInfo.InvariantCulture));
                        return;
                    case SfNumericUpDown number:
                        Input("Number", null, number.Value.ToString(CultureInfo.InvariantCulture), v => number.Value = double.Parse(v, CultureInfo.InvariantCulture));
                        return;
                    case Slider slider:
                        Input("Slider", null, slider.Value.ToString(CultureInfo.InvariantCulture), v => slider.Value = double.Parse(v, CultureInfo.InvariantCulture));
                        return;
                    case XSwitch toggle:
                        Box("Switch", null, toggle.IsToggled, () => toggle.IsToggled = !toggle.IsToggled);
                        return;
                    case CheckBox check:
                        Box("CheckBox", null, check.IsChecked, () => check.IsChecked = !check.IsChecked);
                        return;
                    case SfCheckBox sfCheck:
                        Box(sfCheck is SfRadioButton ? "Radio" : "CheckBox", sfCheck.Text, sfCheck.IsChecked == true, () => sfCheck.IsChecked = sfCheck.IsChecked != true);
                        return;
                    case Picker picker:
                        Choice("Picker", picker.Title, picker.SelectedIndex, picker.Items.ToList(), i => picker.SelectedIndex = i);
                        return;
                    case SfComboBox combo:
                        var comboItems = combo.DataSource?.Cast<object>().ToList() ?? new List<object>();
                        Choice("ComboBox", null, comboItems.IndexOf(combo.SelectedItem), comboItems.Select(i => Shown(i, combo.DisplayMemberPath)).ToList(), i => combo.SelectedItem = comboItems[i]);
                        return;
                    case SfSegmentedControl segments:
                        var segmentItems = segments.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
                        Choice("Segments", null, segments.SelectedIndex, segmentItems.Select(i => Shown(i, null)).ToList(), i => segments.SelectedIndex = i);
                        return;
                    case ActivityIndicator indicator:
                        if (indicator.IsRunning)
                            Line("(busy)");
                        return;
                    case SfBusyIndicator busy:
                        if (busy.IsBusy)
                            Line("(busy)");
                        return;
                    case ListView list:
                        List(list);
                        return;
                    case SfListView sfList:
                        SfList(sfList);
                        return;
                    case SfDataGrid grid:
                        Grid(grid);
                        return;
                    case SfPopupLayout popup:
                        Element(popup.Content);
                        if (popup.IsOpen)
                        {
                            Line("Popup:");
                            depth++;
                            Element(popup.PopupView.Content);
                            depth--;
                        }
                        return;
                }
                foreach (var child in ((IElementController)e).LogicalChildren.ToList())
                    Element(child);
            }

            void Input(string kind, string name, string value, Action<string> type)
            {
                fields.Add(new Field { Name = string.IsNullOrEmpty(name) ? lastLabel : name, Type = type });
                Line($"#{fields.Count} {kind}" + (string.IsNullOrEmpty(name) ? "" : $" \"{name}\"") + $": {value}");
            }

            void Box(string kind, string name, bool on, Action toggle)
            {
                fields.Add(new Field { Name = string.IsNullOrEmpty(name) ? lastLabel : name, Toggle = toggle });
                Line($"#{fields.Count} {kind}" + (string.IsNullOrEmpty(name) ? "" : $" \"{name}\"") + (on ? ": on" : ": off"));
            }

            void Choice(string kind, string name, int selected, List<string> items, Action<int> pick)
            {
                fields.Add(new Field { Name = string.IsNullOrEmpty(name) ? lastLabel : name, Items = items, Pick = pick });
                Line($"#{fields.Count} {kind}" + (string.IsNullOrEmpty(name) ? "" : $" \"{name}\"") + ": "
                    + (selected >= 0 && selected < items.Count ? items[selected] : "") + "  {" + string.Join(" | ", items) + "}");
            }

            void Row(string rowText, bool selected, Action pick, Action hold = null, Action swipe = null)
            {
                Line("- " + (selected ? "*" : "") + rowText);
                rows.Add((rowText, pick, hold, swipe, inMenu));
            }

            void List(ListView list)
            {
                var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                for (int i = 0; i < cells.Count; i++)
                {
                    var cell = cells[i];
                    int index = i;
                    bool selected = list.SelectedItem != null && Equals(cell.BindingContext, list.SelectedItem);
                    var view = (cell as ViewCell)?.View;
                    string rowText = cell is TextCell textCell
                        ? string.Join(" | ", new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t)))
                        : string.Join(" | ", Texts(view));
                    // ListView rows get no hold or swipe action, so "hold" on them returns
                    // "Nothing to hold", although on Android a long press on a ViewCell with
                    // ContextActions opens its context menu.
                    Row(rowText, selected, () => list.NotifyRowTapped(index, cell));
                    Tappables(view);
                }
            }

            void SfList(SfListView list)
            {
                var children = list.Children.ToList();
                for (int i = 0; i < children.Count; i++)
                {
                    var child = children[i];
                    bool header = i == 0 && list.HeaderTemplate != null;
                    object item = child.BindingContext;
                    if (header || !child.IsVisible || !list.DataSource.DisplayItems.Contains(item) || (i > 0 && children[i - 1].BindingContext == item))
                    {
                        Element(child);
                        continue;
                    }
                    bool selected = list.SelectedItems.Contains(item) || (item != null && Equals(item, list.SelectedItem));
                    // Swipe goes only to the right, while a finger on a device can swipe either
                    // way.
                    Row(string.Join(" | ", Texts(child)), selected, () => list.TapItem(item), () => list.HoldItem(item), () => list.SwipeItem(item, SwipeDirection.Right));
                    Tappables(child);
                }
            }

            void Grid(SfDataGrid grid)
            {
                Line("| " + string.Join(" | ", grid.Columns.Select(c => c.HeaderText ?? c.MappingName)) + " |");
                var gridRows = grid.Rows;
                // Twenty rows from the one scrolled to; "*" marks the selected row.
                int from = Math.Max(0, Math.Min(grid.ScrolledRowIndex, gridRows.Count - 20));
                foreach (var row in gridRows.Skip(from).Take(20))
                    Line("| " + (row.RowIndex == grid.SelectedIndex ? "*" : "") + string.Join(" | ", grid.Columns.Select(c => Shown(row.RowData, c.MappingName))) + " |");
                if (gridRows.Count > from + 20)
                    Line($"... {gridRows.Count - from - 20} more rows");
            }

            /// <summary>The buttons inside a row can be tapped too.</summary>
            void Tappables(Element e)
            {
                if (e == null || e is VisualElement visual && !visual.IsVisible)
                    return;
                if (e is XButton button && !string.IsNullOrEmpty(button.Text))
                    taps.Add((button.Text, () => TapOn(button)));
                foreach (var child in ((IElementController)e).LogicalChildren.ToList())
                    Tappables(child);
            }

            static IEnumerable<string> Texts(Element e)
            {
                if (e == null || e is VisualElement visual && !visual.IsVisible)
                    yield break;
                string own = e is Label label ? label.Text ?? label.FormattedText?.ToString()
                    : e is XButton button ? (string.IsNullOrEmpty(button.Text) ? null : "[" + button.Text + "]")
                    : e is Entry entry ? entry.Text
                    : e is SfCheckBox check ? (check.IsChecked == true ? "[x]" : "[ ]") + check.Text
                    : e is CheckBox box ? (box.IsChecked ? "[x]" : "[ ]")
                    : e is SfComboBox combo ? (combo.SelectedItem != null ? Shown(combo.SelectedItem, combo.DisplayMemberPath) : combo.Text) : null;
                if (!string.IsNullOrWhiteSpace(own))
                    yield return CollapseSpaces(own);
                foreach (var child in ((IElementController)e).LogicalChildren.ToList())
                    foreach (var t in Texts(child))
                        yield return t;
            }

            static string Shown(object item, string path)
            {
                if (item == null)
                    return "";
                object value = string.IsNullOrEmpty(path) ? item : item.GetType().GetProperty(path)?.GetValue(item);
                return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            }

            static string CollapseSpaces(string text) => string.Join(" ", (text ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries));

            /// <summary>What a tap on the element does: its own tap, or that of the nearest unit around it
            /// (a list row, or an icon beside its caption).</summary>
            static Action TapUp(Element e)
            {
                for (Element a = e; a != null && !(a is Page); a = a.Parent)
                {
                    var action = TapOn(a);
                    if (action != null)
                        return action;
                    if (a.Parent is SfListView sfList && a is View row && sfList.DataSource.DisplayItems.Contains(row.BindingContext))
                        return () => sfList.TapItem(row.BindingContext);
                    if (a.Parent is ViewCell cell && cell.Parent is ListView list)
                    {
                        var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                        int index = Enumerable.Range(0, cells.Count).FirstOrDefault(i => cells[i] == cell);
                        return () => list.NotifyRowTapped(index, cell);
                    }
                    // Tapping a label also fires a tappable sibling when the layout has exactly
                    // two visible children, while on a device a tap reaches only the label and the
                    // elements around it.
                    if (a.Parent is Layout<View> layout && layout.Children.Count(c => c.IsVisible) == 2)
                    {
                        var other = layout.Children.FirstOrDefault(c => c != a && c.IsVisible && TapOn(c) != null);
                        if (other != null)
                            return TapOn(other);
                    }
                }
                return null;
            }

            static Action TapOn(Element e)
            {
                if (e is XButton button)
                    return button.IsEnabled ? button.SendClicked : (Action)null;
                var recognizers = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (recognizers == null || recognizers.Count == 0)
                    return null;
                // Every TapGestureRecognizer fires whatever its NumberOfTapsRequired, while on a
                // device a single tap fires only the recognizers that need one tap.
                return () => recognizers.ForEach(r => r.SendTapped((View)e));
            }
        }
    }
}
