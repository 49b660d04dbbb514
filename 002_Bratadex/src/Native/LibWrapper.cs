using System;
using System.IO;

/// <summary>The core layer's functions as VELRINIXApp calls them (the same functions as on Module1).</summary>
public static unsafe class LibWrapper
{
    /// <summary>Start-up: creates the program's data folder and checks that files can be written there. 0 or ERR_FILE.</summary>
    public static int kid()
    {
        try
        {
            string probe = Path.Combine(Module1.DataFolder(), ".probe");
            File.WriteAllText(probe, "");
            File.Delete(probe);
            return 0;
        }
        catch (Exception) { return Module1.ERR_FILE; }
    }

    /// <summary>The program's version, from its assembly.</summary>
    public static string iuc() => typeof(LibWrapper).Assembly.GetName().Version.ToString();

    public static void kbx(bool b) => Module1.kbx(b);
    public static bool kbw() => Module1.kbw();
    public static char* kec(int code) => Module1.kec(code);
    public static void delete(void* p) => Module1.delete(p);
    public static void free(void* p) => Module1.free(p);

    public static void ikt(LoginData* p) => Module1.ikt(p);
    public static char* ikx(LoginData* p) => Module1.ikx(p);
    public static void kil(LoginSettings* p) => Module1.kil(p);
    public static void kfh(FileMoveSettings* p) => Module1.kfh(p);
    public static void jyh(BackupSettings* p) => Module1.jyh(p);
    public static bool jzz(BackupSettings* p) => Module1.jzz(p);
    public static int jzs(BackupSettings* p) => Module1.jzs(p);
    public static BackupFolderData* jzv(BackupSettings* p, int i) => Module1.jzv(p, i);
    public static char* ibr(BackupFolderData* p) => Module1.ibr(p);
    public static char* ibp(BackupFolderData* p) => Module1.ibp(p);
    public static void kmm(WidgetSettings* p) => Module1.kmm(p);
    public static void kmn(WidgetSettings* p, bool b) => Module1.kmn(p, b);
    public static int kmr(WidgetSettings* p) => Module1.kmr(p);
    public static void kfv(WindowSettings* p) => Module1.kfv(p);
    public static void kfn(OfficeSettings* p) => Module1.kfn(p);
    public static void kjd(NoticeSettings* p) => Module1.kjd(p);
    public static bool kjf(NoticeSettings* p) => Module1.kjf(p);
    public static void kdc(ConnectSettings* p) => Module1.kdc(p);
    public static void jpm(ActiveTime* p) => Module1.jpm(p);
    public static void icv(ClientData* p) => Module1.icv(p);
    public static void ikg(HistoryList* p) => Module1.ikg(p);
    public static HistoryData* ikj(HistoryList* p, char kind, char* id) => Module1.ikj(p, kind, id);
    public static int khb(HistoryList* p, char* accountId) => Module1.khb(p, accountId);
    public static char ijs(HistoryData* p) => Module1.ijs(p);
    public static void ijr(HistoryData* p, char c) => Module1.ijr(p, c);
    public static void iiz(HistoryData* p, char* fromPath) => Module1.iiz(p, fromPath);
    public static void ipu(NoticeList* p) => Module1.ipu(p);
    public static int ipv(NoticeList* p) => Module1.ipv(p);
    public static NoticeData* ipx(NoticeList* p, int i) => Module1.ipx(p, i);
    public static bool iqc(NoticeList* p, char* id) => Module1.iqc(p, id);
    public static char* imr(NoticeData* p) => Module1.imr(p);
    public static char imt(NoticeData* p) => Module1.imt(p);
    public static int inj(NoticeData* p) => Module1.inj(p);
    public static void idg(FileData* p) => Module1.idg(p);
    public static char* idm(FileData* p) => Module1.idm(p);
    public static void ihs(FileList* p) => Module1.ihs(p);
}
