// Stand-in for the SqlSugar ORM (not served by any registry): the client and its Ado, the members
// that the program calls, over plain ADO.NET.
using System;

namespace SqlSugar
{
    public class SqlSugarClient : IDisposable
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
            Ado = new AdoProvider(config);
        }

        public ConnectionConfig CurrentConnectionConfig { get; private set; }
        public AdoProvider Ado { get; private set; }

        public void Dispose() { Ado.Dispose(); }
    }
}
