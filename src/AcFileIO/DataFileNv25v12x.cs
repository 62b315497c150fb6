namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定ファイル入出力 (NV250, file format v12x). The class name is written into the file.
    /// </summary>
    public class DataFileNv25v12x : DataFileCtrlNv
    {
    }
}
