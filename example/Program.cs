// The example host: it does the Unity editor's part over a project folder, through the stand-in in
// stubs/Unity. It installs the packages into <project>/Packages/, loads their built assemblies, starts
// them, then runs commands (see README.md) from a script file or standard input and prints every screen.
//   dotnet run --project example -- <project_folder> [script_file] [--prefs DIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;

static class Program {
    // repository folder, package name under Packages/, assembly name
    static readonly (string folder, string package, string assembly)[] PACKAGES = {
        ("Ralsatix", "gay.shader.hypno", "ObdaRel_Hypno_3_Editor"),
        ("BelreNo", "gay.shader.hypno.focus", "BelreNo"),
        ("RenmeTec", "gay.shader.hypno.screenspace", "RenmeTec"),
    };
    /// <summary>
    /// Set by the first "inspector" command and never cleared, so from then on every command that
    /// redraws also prints the inspector again after the main draw.
    /// </summary>
    static bool inspector_shown;

    /// <summary>
    /// Returns 2 on a wrong argument count, else 0 once the script ends or "quit" is read; an
    /// exception from a single command is logged by the catch below and the loop goes on.
    /// </summary>
    static int Main(string[] args) {
        var rest = args.ToList();
        string prefs = null;
        // "--prefs DIR" may stand anywhere and is removed before the count, so "proj script
        // --prefs p" leaves two positional arguments; a final "--prefs" with nothing after it is
        // kept and counts as one.
        int at = rest.IndexOf("--prefs");
        if (at >= 0 && at + 1 < rest.Count) {
            prefs = Path.GetFullPath(rest[at + 1]);
            rest.RemoveRange(at, 2);
        }
        if (rest.Count < 1 || rest.Count > 2) {
            Console.Error.WriteLine("usage: Example_Host <project_folder> [script_file] [--prefs DIR]");
            return 2;
        }
        // TrimEnd drops a trailing separator so the default prefs path lands beside the folder:
        // "proj/" becomes "/abs/proj" and the prefs folder "/abs/proj.prefs", not one inside the
        // project.
        string project = Path.GetFullPath(rest[0]).TrimEnd(Path.DirectorySeparatorChar);
        // read before open_project: it changes the current directory to the project
        TextReader script = rest.Count > 1 ? new StringReader(File.ReadAllText(rest[1])) : Console.In;
        prefs ??= project + ".prefs";
        string repo = find_repo();

        Directory.CreateDirectory(Path.Combine(project, "Assets"));
        // Packages are copied with overwrite, so each run refreshes them from the checkout; a
        // package folder absent from the checkout is skipped.
        foreach (var p in PACKAGES)
            if (Directory.Exists(Path.Combine(repo, p.folder)))
                copy_tree(Path.Combine(repo, p.folder), Path.Combine(project, "Packages", p.package), true);
        // Sample assets are copied without overwrite, so project files left by an earlier run,
        // edited or not, are kept.
        copy_tree(Path.Combine(repo, "example", "sample_project", "Assets"), Path.Combine(project, "Assets"), false);

        Host.open_project(project, prefs);
        var loaded = new List<Assembly>();
        // An assembly is loaded only when its DLL sits beside the program and its package was
        // installed above, so a package that is not there is simply not started.
        foreach (var p in PACKAGES)
            if (File.Exists(Path.Combine(AppContext.BaseDirectory, p.assembly + ".dll"))
                && Directory.Exists(Path.Combine(project, "Packages", p.package)))
                loaded.Add(Assembly.Load(new AssemblyName(p.assembly)));
        Host.start(loaded);
        // The first screen is printed before any command is read.
        Host.draw();

        string line;
        while ((line = script.ReadLine()) != null) {
            line = line.Trim();
            // Blank and "#" lines are skipped without being echoed; every other line, "quit"
            // included, is echoed first.
            if (line == "" || line.StartsWith("#")) continue;
            Host.output.WriteLine("> " + line);
            if (line == "quit") break;
            try {
                run(line);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }
        Host.output.Flush();
        return 0;
    }

    /// <summary>
    /// For click, set and pick a trailing whitespace plus "#N" selects the Nth match: "set Speed =
    /// 3 #1" gives arg "Speed = 3", nth 1, then label "Speed" and value "3".
    /// </summary>
    static void run(string line) {
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
        int nth = 0;
        var index = System.Text.RegularExpressions.Regex.Match(arg, @"\s#(\d+)$");
        if (index.Success && command is "click" or "set" or "pick") {
            nth = int.Parse(index.Groups[1].Value);
            arg = arg.Substring(0, index.Index).Trim();
        }
        int eq = arg.IndexOf('=');
        // Only the first '=' splits, so a value may itself contain '='.
        string label = eq < 0 ? arg : arg.Substring(0, eq).Trim(), value = eq < 0 ? "" : arg.Substring(eq + 1).Trim();
        // Commands that act on the GUI keep redraw true and are followed by a draw; those that
        // only select, queue input, print or load set it false.
        bool redraw = true;
        switch (command) {
        case "menu": say(Host.run_menu(arg), "no menu item: " + arg); break;
        case "select": Host.select(arg.Split(' ', StringSplitOptions.RemoveEmptyEntries)); redraw = false; break;
        case "inspector":
            inspector_shown = true;
            // An empty result from Host.inspector is reported as no material selected.
            if (Host.inspector() == "") say(false, "no material selected");
            redraw = false;
            break;
        case "draw": Host.draw(); redraw = false; break;
        case "click": say(Gui_Engine.click(arg, nth), "nothing to click: " + arg); break;
        case "set": say(eq >= 0 && Gui_Engine.set_field(label, value, nth), "no field: " + label); break;
        case "pick": say(eq >= 0 && Gui_Engine.pick(label, value, nth), "no popup entry: " + arg); break;
        case "undo": Host.undo(); break;
        // Anything other than exactly "yes" queues a negative answer.
        case "answer": Host.queue_dialog(arg == "yes"); redraw = false; break;
        case "file": Host.queue_file(arg); redraw = false; break;
        case "tick":
            // No argument runs one tick; a non-numeric argument throws here and Main logs it.
            for (int i = arg == "" ? 1 : int.Parse(arg); i > 0; i--) Host.tick();
            redraw = false;
            break;
        case "import": Host.import(arg); redraw = false; break;
        case "material": {
            // The argument is split at the first space only, so the second part keeps any further
            // spaces; fewer than two parts fails without calling Host.
            string[] parts = arg.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            say(parts.Length == 2 && Host.create_material(parts[0], parts[1]) != null, "no material made");
            redraw = false;
            break;
        }
        case "close": say(Host.close_window(arg), "no window: " + arg); redraw = false; break;
        default: say(false, "unknown command: " + command); redraw = false; break;
        }
        if (!redraw) return;
        Host.draw();
        if (inspector_shown) Host.inspector();
    }

    /// <summary>
    /// Only failures print, in parentheses, so a successful command shows nothing beyond its
    /// redraw.
    /// </summary>
    static void say(bool ok, string failure) {
        if (!ok) Host.output.WriteLine("(" + failure + ")");
    }

    /// <summary>The checkout: the first folder holding the solution, upwards from the program, else from here.</summary>
    static string find_repo() {
        // Walks up from the program's folder first, then from the current directory, returning the
        // first folder holding Hypno_Eyes.sln.
        foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Hypno_Eyes.sln"))) return d.FullName;
        throw new DirectoryNotFoundException("could not find the checkout (Hypno_Eyes.sln) above " + AppContext.BaseDirectory);
    }

    /// <summary>Copies `from` into `to`, leaving out bin/, obj/ and *.csproj; existing files are kept unless `overwrite`.</summary>
    static void copy_tree(string from, string to, bool overwrite) {
        // A missing source folder copies nothing and creates no target.
        if (!Directory.Exists(from)) return;
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from)) {
            string target = Path.Combine(to, Path.GetFileName(file));
            // With overwrite false an existing target is never touched; .csproj files are skipped
            // at every depth.
            if (!file.EndsWith(".csproj") && (overwrite || !File.Exists(target))) File.Copy(file, target, true);
        }
        // bin and obj are skipped by exact folder name at any depth.
        foreach (var dir in Directory.GetDirectories(from))
            if (Path.GetFileName(dir) is not ("bin" or "obj"))
                copy_tree(dir, Path.Combine(to, Path.GetFileName(dir)), overwrite);
    }
}
