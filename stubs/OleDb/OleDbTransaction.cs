// Stand-in for System.Data.OleDb.OleDbTransaction (Mono has no OLE DB here): only its type is used.
namespace System.Data.OleDb
{
    public class OleDbTransaction
    {
    }
}
