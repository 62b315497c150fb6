namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定ファイル入出力 (NV300, file format v14x). The class name is written into the file.
    /// </summary>
    public class DataFileNv30v14x : DataFileCtrlNv
    {
    }
}
