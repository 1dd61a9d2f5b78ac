// HOST EXAMPLE (stand-in for the mail client that loads the add-in). It does the host's part and no
// more: sets the user's "Volatile Environment\APPDATA" registry value (Windows does this at logon),
// places the shipped original trained data in the user data folder if absent (the installer's part),
// loads a mailbox folder (subfolders = mail folders, one text file per mail: headers, blank line,
// body), loads the add-in, opens an explorer, delivers the mails of new/ as new mail, then takes
// typed commands on standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using OutlookStandIn;
using SpamBlazer.PreProcessor;

namespace OutlookHost
{
    public static class Program
    {
        static OutlookApplication s_application;
        static SpamBlazer.ThisAddIn s_addIn;
        static OutlookExplorer s_explorer;
        static Control s_invoker;
        static readonly HashSet<Form> s_announced = new HashSet<Form>();

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: OutlookHost.exe <mailbox folder>");
                return 2;
            }
            // SPAMBLAZER_APPDATA, when set, replaces the roaming application data folder that
            // Windows writes at logon.
            string appData = Environment.GetEnvironmentVariable("SPAMBLAZER_APPDATA")
                             ?? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SB_CUtility.m_stStringEnvironment))
            {
                key.SetValue(SB_CUtility.m_stStringAppData, appData);
            }
            InstallOriginalTrainedData(appData + SB_CUtility.m_stStringUserSubDir);

            s_application = new OutlookApplication();
            List<OutlookItem> newMail = LoadMailbox(args[0]);
            s_explorer = (OutlookExplorer)s_application.Explorers.Add(s_application.Store.GetDefaultFolder(OlDefaultFolders.olFolderInbox), null);

            s_invoker = new Control();
            s_invoker.CreateControl();
            IntPtr handle = s_invoker.Handle;
            System.Windows.Forms.Timer announcer = new System.Windows.Forms.Timer { Interval = 200 };
            announcer.Tick += delegate { AnnounceWindows(); };
            announcer.Start();

            s_invoker.BeginInvoke((MethodInvoker)delegate
            {
                Console.WriteLine("Loading the add-in...");
                s_addIn = new SpamBlazer.ThisAddIn();
                s_addIn.Load(s_application);
                Console.WriteLine("Add-in started. Delivering " + newMail.Count + " new mail(s).");
                s_application.DeliverNewMail(newMail);
                Console.WriteLine("Type 'help' for the commands.");
            });
            new Thread(ReadCommands) { IsBackground = true }.Start();
            System.Windows.Forms.Application.Run();
            return 0;
        }

        static void InstallOriginalTrainedData(string userDirectory)
        {
            Directory.CreateDirectory(userDirectory);
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (string name in new[] { SB_CUtility.m_stringOriginalTrainedFile, SB_CUtility.m_stringOriginalFeatureFile })
            {
                string target = userDirectory + name + SB_CUtility.m_stStringBrasaDexExtension;
                // This runs at every start: a file with any content is kept, so trained data
                // written earlier survives, and only a missing or empty one is replaced by the
                // shipped copy.
                if (!File.Exists(target) || new FileInfo(target).Length == 0)
                    File.Copy(Path.Combine(shipped, name + SB_CUtility.m_stStringBrasaDexExtension), target, true);
            }
        }

        /// <summary>Each subfolder is a mail folder of the default store; new/ holds the mail to deliver.</summary>
        static List<OutlookItem> LoadMailbox(string mailbox)
        {
            OutlookFolder root = s_application.Store.AddStore("Personal Folders");
            List<OutlookItem> newMail = new List<OutlookItem>();
            foreach (string directory in Directory.GetDirectories(mailbox).OrderBy(d => d))
            {
                string name = Path.GetFileName(directory);
                // Mail under new/ gets no folder, so it lies outside every folder, and
                // GetItemFromID cannot find it until DeliverNewMail moves it to the Inbox.
                OutlookFolder folder = name == "new" ? null : (((OutlookFolders)root.Folders).Named(name) ?? (OutlookFolder)root.Folders.Add(name, null));
                foreach (string file in Directory.GetFiles(directory).OrderBy(f => f))
                {
                    OutlookMailItem mail = OutlookMailItem.Parse(s_application.Store, File.ReadAllText(file));
                    if (folder == null) newMail.Add(mail); else mail.MoveTo(folder);
                }
            }
            return newMail;
        }

        static void ReadCommands()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string command = line.Trim();
                if (command.Length == 0) continue;
                s_invoker.BeginInvoke((MethodInvoker)delegate { Run(command); });
                if (command == "quit") return;
            }
            // End of input posts quit as well, so the add-in is unloaded and the message loop ends
            // when standard input closes.
            s_invoker.BeginInvoke((MethodInvoker)delegate { Run("quit"); });
        }

        static void Run(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                switch (words[0])
                {
                    case "help":
                        Console.WriteLine("list [folder] | open <folder> | select <n>... | click <caption> | pick <folder> | windows | press <button> | close | quit");
                        break;
                    case "list": List(rest); break;
                    case "open":
                        s_explorer.CurrentFolder = Folder(rest);
                        s_explorer.Selected.List.Clear();
                        Console.WriteLine("Opened " + ((OutlookFolder)s_explorer.CurrentFolder).FolderPath);
                        break;
                    case "select":
                        List<OutlookItem> items = ((OutlookFolder)s_explorer.CurrentFolder).Contents;
                        s_explorer.Selected.List.Clear();
                        foreach (string n in rest.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                            s_explorer.Selected.List.Add(items[int.Parse(n) - 1]);
                        Console.WriteLine(s_explorer.Selected.Count + " selected");
                        break;
                    case "click": Click(rest); break;
                    case "pick":
                        s_application.Store.PickFolderAnswers.Enqueue(Folder(rest));
                        Console.WriteLine("The folder picker will answer " + rest);
                        break;
                    case "windows":
                        foreach (Form form in System.Windows.Forms.Application.OpenForms) Console.WriteLine("[window] " + Describe(form));
                        break;
                    case "press": Press(rest); break;
                    case "close":
                        Form top = TopWindow();
                        if (top == null) Console.WriteLine("No window is open"); else top.Close();
                        break;
                    case "quit":
                        if (s_addIn != null) s_addIn.Unload();
                        Console.WriteLine("Bye");
                        System.Windows.Forms.Application.Exit();
                        break;
                    default: Console.WriteLine("Unknown command; type 'help'"); break;
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }

        static OutlookFolder Folder(string path)
        {
            OutlookFolder folder = s_application.Store.FindFolder(path);
            if (folder == null) throw new ArgumentException("No folder " + path);
            return folder;
        }

        static void List(string path)
        {
            if (path.Length == 0)
            {
                foreach (OutlookFolder folder in s_application.Store.AllFolders())
                    Console.WriteLine(folder.FolderPath + " (" + folder.Contents.Count + ")");
                return;
            }
            int n = 0;
            foreach (OutlookItem item in Folder(path).Contents)
            {
                OutlookMailItem mail = item as OutlookMailItem;
                Console.WriteLine(++n + ". " + (mail == null ? "(not a mail) " + item.Subject
                    : mail.SenderEmailAddress + " | " + mail.Subject + (mail.MailAttachments.List.Count > 0 ? " | " + mail.MailAttachments.List.Count + " attachment(s)" : "")));
            }
        }

        /// <summary>Clicks a toolbar or menu control as a user does: only one the user can reach.</summary>
        static void Click(string caption)
        {
            OutlookCommandBarButton button = s_explorer.Bars.AllControls().OfType<OutlookCommandBarButton>()
                .FirstOrDefault(b => b.Caption.Equals(caption, StringComparison.OrdinalIgnoreCase));
            if (button == null) { Console.WriteLine("No control '" + caption + "'"); return; }
            // Reachable is checked first, so a command cannot run a control that a user could not
            // click.
            if (!button.Reachable) { Console.WriteLine("'" + button.Caption + "' is disabled"); return; }
            button.Execute();
        }

        static Form TopWindow()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
        }

        static void Press(string text)
        {
            Form top = TopWindow();
            Button button = top == null ? null : AllControls(top).OfType<Button>()
                .FirstOrDefault(b => b.Text.Replace("&", "").Equals(text, StringComparison.OrdinalIgnoreCase));
            if (button == null) Console.WriteLine("No button '" + text + "' on the top window");
            else top.BeginInvoke((MethodInvoker)button.PerformClick);
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child)) yield return grandChild;
            }
        }

        /// <summary>A message box's text, or a form's caption and the text of its labels.</summary>
        static string Describe(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null) return form.Text + ": " + text.GetValue(form);
            return form.Text + ": " + string.Join(" | ", AllControls(form).OfType<Label>().Where(l => l.Visible && l.Text.Length > 0).Select(l => l.Text.Replace("\r\n", " ").Replace("\n", " ")));
        }

        static void AnnounceWindows()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form.Visible && s_announced.Add(form)) Console.WriteLine("[window] " + Describe(form));
            }
        }
    }
}
