using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The core layer's functions: memory, UTF-16 strings, the CRT and Win32 calls the forms make, the
/// globals and the settings files. The struct functions are in the files beside this one.
/// </summary>
public static unsafe partial class Module1
{
    /// <summary>The current connect mode, mirrored from ConnectSettings.m_chConnectDivide.</summary>
    public static char g_cInternetProtocol;
    public static int g_dwSecuritySpaceFolderListThreadId;

    /// <summary>Error code returned when a settings or history file cannot be written or read.</summary>
    public const int ERR_FILE = 9003;

    // Callers pass the sizes the 32-bit build had (FileData 200, FileList 48, ...); every block is
    // at least as large as the largest struct here, so in-place construction never overruns.
    static readonly int s_iMinBlock = Math.Max(Math.Max(sizeof(ConnectSettings), sizeof(FileData)),
        Math.Max(Math.Max(sizeof(LoginData), sizeof(HistoryData)), Math.Max(sizeof(BackupSettings), sizeof(NoticeData))));

    //============================ memory ============================
    public static void* @new(uint size)
    {
        int n = Math.Max((int)size, s_iMinBlock);
        void* p = Marshal.AllocHGlobal(n).ToPointer();
        zero(p, n);
        return p;
    }
    public static void delete(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    public static void free(void* p) => delete(p);

    internal static void zero(void* p, int n)
    {
        byte* b = (byte*)p;
        for (int i = 0; i < n; i++) b[i] = 0;
    }

    /// <summary>Constructs a struct in place: all fields empty. Returns the same pointer.</summary>
    internal static T* ctor<T>(T* p) where T : unmanaged
    {
        if (p != null) zero(p, sizeof(T));
        return p;
    }

    // Every struct keeps its owned strings as its first ns fields, so they can be walked as an array.
    internal static void clear<T>(T* p, int ns) where T : unmanaged
    {
        if (p == null) return;
        char** s = (char**)p;
        for (int i = 0; i < ns; i++) delete(s[i]);
        zero(p, sizeof(T));
    }

    internal static void copy<T>(T* dst, T* src, int ns) where T : unmanaged
    {
        if (dst == null || dst == src) return;
        clear(dst, ns);
        if (src == null) return;
        *dst = *src;
        char** s = (char**)dst;
        for (int i = 0; i < ns; i++) s[i] = dup(s[i]);
    }

    //============================ strings ============================
    internal static char* dup(string s)
    {
        if (s == null) return null;
        char* p = (char*)Marshal.AllocHGlobal((s.Length + 1) * 2).ToPointer();
        for (int i = 0; i < s.Length; i++) p[i] = s[i];
        p[s.Length] = '\0';
        return p;
    }
    internal static char* dup(char* s) => s == null ? null : dup(new string(s));
    internal static string str(char* s) => s == null ? null : new string(s);

    /// <summary>Replaces an owned string field with a copy of s.</summary>
    internal static void set(ref char* field, char* s)
    {
        char* old = field;
        field = dup(s);
        delete(old);
    }
    internal static void set(ref char* field, string s)
    {
        char* old = field;
        field = dup(s);
        delete(old);
    }

    //============================ CRT / kernel32 ============================
    [ThreadStatic] static int* t_pErrno;
    public static int* _errno()
    {
        if (t_pErrno == null) t_pErrno = (int*)@new(sizeof(int));
        *t_pErrno = Marshal.GetLastWin32Error();
        return t_pErrno;
    }
    public static long _time64(long* t)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (t != null) *t = now;
        return now;
    }
    public static double _difftime64(long end, long start) => end - start;
    public static void Sleep(uint ms) => Thread.Sleep((int)ms);
    public static void Sleep(int ms) => Thread.Sleep(ms);
    public static int GetSystemMetrics(int index) => index == 2 ? SystemInformation.VerticalScrollBarWidth
        : index == 3 ? SystemInformation.HorizontalScrollBarHeight : index == 0 ? Screen.PrimaryScreen.Bounds.Width
        : index == 1 ? Screen.PrimaryScreen.Bounds.Height : 0;

    // Handles (mutexes, device contexts) are GCHandles to the managed objects behind them.
    internal static void* handle(object o) => GCHandle.ToIntPtr(GCHandle.Alloc(o)).ToPointer();
    internal static object target(void* h) => h == null ? null : GCHandle.FromIntPtr((IntPtr)h).Target;

    /// <summary>Creates the mutex that guards a settings file (e.g. m_hConnectSettingsMutex).</summary>
    public static void* CreateMutex(string name) => handle(new Mutex(false, name));
    /// <summary>0 when the mutex is held, 1 when it could not be taken.</summary>
    public static int lockMutex(void* h)
    {
        try { return ((Mutex)target(h)).WaitOne() ? 0 : 1; }
        catch (AbandonedMutexException) { return 0; }
    }
    /// <summary>Releases a mutex this thread holds; like Win32, releasing one not held does nothing.</summary>
    public static void ReleaseMutex(void* h)
    {
        try { ((Mutex)target(h))?.ReleaseMutex(); }
        catch (ApplicationException) { }
    }
    public static void CloseHandle(void* h)
    {
        if (h == null) return;
        GCHandle g = GCHandle.FromIntPtr((IntPtr)h);
        (g.Target as IDisposable)?.Dispose();
        g.Free();
    }

    //============================ GDI (System.Drawing) ============================
    /// <summary>A device context: the bitmap selected into it, or the Graphics it wraps.</summary>
    sealed class Dc { public void* hbmp; public Bitmap bmp; public Graphics g; }
    // The bitmap behind each HBITMAP handed to SelectObject, so drawing through one DC is seen by the next.
    static readonly Dictionary<IntPtr, Bitmap> s_cBitmaps = new Dictionary<IntPtr, Bitmap>();

    static Bitmap bitmap(void* hbmp)
    {
        lock (s_cBitmaps)
        {
            if (!s_cBitmaps.TryGetValue((IntPtr)hbmp, out Bitmap b)) s_cBitmaps[(IntPtr)hbmp] = b = Image.FromHbitmap((IntPtr)hbmp);
            return b;
        }
    }

    public static HDC__* GetDC(int hwnd) => (HDC__*)handle(new Dc { bmp = new Bitmap(1, 1) });
    public static HDC__* CreateCompatibleDC(HDC__* hdc) => (HDC__*)handle(new Dc());
    /// <summary>Wraps a Graphics (e.g. a control's Paint graphics) as a device context to draw on.</summary>
    public static HDC__* FromGraphics(Graphics g) => (HDC__*)handle(new Dc { g = g });
    /// <summary>A Graphics drawing on what the device context holds (its selected bitmap, or the Graphics it wraps).</summary>
    public static Graphics FromHdc(HDC__* hdc)
    {
        Dc d = (Dc)target(hdc);
        return d.g ?? Graphics.FromImage(d.bmp);
    }
    /// <summary>A copy of the bitmap behind the handle, as drawn so far.</summary>
    public static Image FromHbitmap(HBITMAP__* hbmp) => (Image)bitmap(hbmp).Clone();
    public static void* SelectObject(HDC__* hdc, void* hbmp)
    {
        Dc dc = (Dc)target(hdc);
        void* old = dc.hbmp;
        dc.hbmp = hbmp;
        dc.bmp = hbmp == null ? null : bitmap(hbmp);
        return old;
    }
    public static void* SelectObject(HDC__* hdc, HBITMAP__* hbmp) => SelectObject(hdc, (void*)hbmp);
    public static int StretchBlt(HDC__* dst, int x, int y, int w, int h, HDC__* src, int sx, int sy, int sw, int sh, uint rop)
    {
        Dc s = (Dc)target(src), d = (Dc)target(dst);
        if (s?.bmp == null || d == null || (d.g == null && d.bmp == null)) return 0;
        using (Graphics g = d.g == null ? Graphics.FromImage(d.bmp) : null)
            (g ?? d.g).DrawImage(s.bmp, new Rectangle(x, y, w, h), new Rectangle(sx, sy, sw, sh), GraphicsUnit.Pixel);
        return 1;
    }
    public static int BitBlt(HDC__* dst, int x, int y, int w, int h, HDC__* src, int sx, int sy, uint rop)
        => StretchBlt(dst, x, y, w, h, src, sx, sy, w, h, rop);
    public static HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int w, int h)
    {
        if (w <= 0 || h <= 0) return null;
        Bitmap b = new Bitmap(w, h);
        IntPtr hbmp = b.GetHbitmap();
        lock (s_cBitmaps) s_cBitmaps[hbmp] = b;
        return (HBITMAP__*)hbmp;
    }
    // The stock brushes by GetStockObject index: white, light gray, gray, dark gray, black (5, the null brush, paints nothing).
    static readonly Color[] s_cStockBrushes = { Color.White, Color.FromArgb(192, 192, 192), Color.FromArgb(128, 128, 128), Color.FromArgb(64, 64, 64), Color.Black };
    public static int FillRect(HDC__* hdc, Rectangle rc, int stockBrush)
    {
        Dc d = (Dc)target(hdc);
        if (d == null || (d.g == null && d.bmp == null) || stockBrush < 0 || stockBrush > 5) return 0;
        if (stockBrush == 5) return 1;
        using (Graphics g = d.g == null ? Graphics.FromImage(d.bmp) : null)
        using (SolidBrush br = new SolidBrush(s_cStockBrushes[stockBrush]))
            (g ?? d.g).FillRectangle(br, rc);
        return 1;
    }
    public static void DeleteDC(HDC__* hdc) => CloseHandle(hdc);
    public static void ReleaseDC(int hwnd, HDC__* hdc) => CloseHandle(hdc);
    public static void ReleaseDC(object hwnd, HDC__* hdc) => CloseHandle(hdc);
    public static void DeleteObject(HBITMAP__* hbmp)
    {
        lock (s_cBitmaps)
        {
            if (s_cBitmaps.TryGetValue((IntPtr)hbmp, out Bitmap b)) b.Dispose();
            s_cBitmaps.Remove((IntPtr)hbmp);
        }
    }

    //============================ messages, flags ============================
    /// <summary>Message text for a code. The project shows hidden messages as their code.</summary>
    public static char* getErrorMessage(int code)
    {
        lock (s_cMessages)
        {
            if (!s_cMessages.TryGetValue(code, out IntPtr p)) s_cMessages[code] = p = (IntPtr)dup(code.ToString());
            return (char*)p;
        }
    }
    static readonly Dictionary<int, IntPtr> s_cMessages = new Dictionary<int, IntPtr>();

    static volatile bool s_bAutoLogin;
    /// <summary>Sets the auto-login flag (saved ID and password in use).</summary>
    public static void setAutoLogin(bool b) => s_bAutoLogin = b;
    public static bool isAutoLogin() => s_bAutoLogin;

    /// <summary>Error code of a failed connection (server unreachable, timeout), as opposed to a server answer.</summary>
    public const int ERR_COMMUNICATION = 9001;
    public static bool isCommunicationError(int rc) => rc == ERR_COMMUNICATION;

    public static void clearclipboard() => Clipboard.Clear();

    //============================ settings files ============================
    /// <summary>The program's folder under the user's application data, created on first use.</summary>
    public static string DataFolder(string account = null)
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Bratadex");
        if (!string.IsNullOrEmpty(account)) dir = Path.Combine(dir, account);
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Writes one record: a "name=value" line for every field of the struct (pointers other than the leading strings are skipped).</summary>
    internal static void write<T>(StringBuilder sb, T* p) where T : unmanaged
    {
        object o = *p;
        FieldInfo[] fs = typeof(T).GetFields();
        for (int i = 0; i < fs.Length; i++)
        {
            FieldInfo f = fs[i];
            string s;
            if (leading(fs, i)) s = str(((char**)p)[i]);
            else if (f.FieldType.IsPointer || f.IsStatic || f.IsLiteral) continue;
            else if (f.FieldType == typeof(char)) s = (char)f.GetValue(o) == '\0' ? "" : f.GetValue(o).ToString();
            else s = Convert.ToString(f.GetValue(o), System.Globalization.CultureInfo.InvariantCulture);
            if (s != null) sb.Append(f.Name).Append('=').Append(s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r")).Append('\n');
        }
        sb.Append('\n');
    }

    /// <summary>Whether fields 0..i are all char*: the owned strings every struct keeps first, at pointer-sized offsets.</summary>
    static bool leading(FieldInfo[] fs, int i)
    {
        for (int k = 0; k <= i; k++) if (fs[k].FieldType != typeof(char*)) return false;
        return true;
    }

    /// <summary>Reads the records written by write: one dictionary per blank-line separated block.</summary>
    internal static List<Dictionary<string, string>> records(string file)
    {
        var list = new List<Dictionary<string, string>>();
        Dictionary<string, string> cur = null;
        foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
        {
            if (line.Length == 0) { cur = null; continue; }
            if (cur == null) list.Add(cur = new Dictionary<string, string>());
            int eq = line.IndexOf('=');
            if (eq > 0) cur[line.Substring(0, eq)] = unescape(line.Substring(eq + 1));
        }
        return list;
    }
    static string unescape(string s)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '\\' && i + 1 < s.Length) { char c = s[++i]; sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c); }
            else sb.Append(s[i]);
        }
        return sb.ToString();
    }

    /// <summary>Fills a struct from one record (fields the record does not name are kept).</summary>
    internal static void read<T>(Dictionary<string, string> rec, T* p) where T : unmanaged
    {
        FieldInfo[] fs = typeof(T).GetFields();
        for (int i = 0; i < fs.Length; i++)
        {
            FieldInfo f = fs[i];
            if (!rec.TryGetValue(f.Name, out string s) || f.IsStatic || f.IsLiteral) continue;
            if (leading(fs, i)) { set(ref ((char**)p)[i], s); continue; }
            if (f.FieldType.IsPointer) continue;
            object o = *p;
            f.SetValue(o, f.FieldType == typeof(char) ? (object)(s.Length == 0 ? '\0' : s[0])
                : Convert.ChangeType(s, f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
            *p = (T)o;
        }
    }

    static readonly object s_cFileLock = new object();

    /// <summary>Writes text to a file in the data folder through a temporary file. 0 or ERR_FILE.</summary>
    internal static int saveFile(string account, string name, string text)
    {
        try
        {
            string file = Path.Combine(DataFolder(account), name);
            lock (s_cFileLock)
            {
                File.WriteAllText(file + ".tmp", text, Encoding.UTF8);
                if (File.Exists(file)) File.Delete(file);
                File.Move(file + ".tmp", file);
            }
            return 0;
        }
        catch (Exception) { return ERR_FILE; }
    }

    /// <summary>The records of a data file; an empty list when the file does not exist yet, null when unreadable.</summary>
    internal static List<Dictionary<string, string>> loadFile(string account, string name)
    {
        try
        {
            string file = Path.Combine(DataFolder(account), name);
            return File.Exists(file) ? records(file) : new List<Dictionary<string, string>>();
        }
        catch (Exception) { return null; }
    }

    /// <summary>Saves a single-record settings struct to "&lt;Type&gt;.txt".</summary>
    internal static int saveSettings<T>(T* p) where T : unmanaged
    {
        if (p == null) return ERR_FILE;
        var sb = new StringBuilder();
        write(sb, p);
        return saveFile(null, typeof(T).Name + ".txt", sb.ToString());
    }

    /// <summary>Clears p and loads it from "&lt;Type&gt;.txt"; a missing file leaves the defaults (and writes them).</summary>
    internal static int loadSettings<T>(T* p, int ns, Action<IntPtr> defaults) where T : unmanaged
    {
        if (p == null) return ERR_FILE;
        clear(p, ns);
        var recs = loadFile(null, typeof(T).Name + ".txt");
        if (recs == null) return ERR_FILE;
        defaults?.Invoke((IntPtr)p);
        if (recs.Count == 0) return saveSettings(p);
        read(recs[0], p);
        return 0;
    }
}

public struct HDC__ { }
public struct HBITMAP__ { }
