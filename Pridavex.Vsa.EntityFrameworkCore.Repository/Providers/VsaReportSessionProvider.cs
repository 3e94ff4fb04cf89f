/*
 * Creates a new report session ID by asking the database for a generated key over the context's
 * own connection.
 */
using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class VsaReportSessionProvider : IVsaReportSessionProvider
{
    readonly VsaContextApplication _vsaContext;

    public VsaReportSessionProvider(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }

    public async Task<string> CreateNewReportSession()
    {
        await using var command = _vsaContext.Database.GetDbConnection().CreateCommand();
        command.CommandType = System.Data.CommandType.Text;
        command.CommandText = @"select dbo.fn_GenerateKid()";

        // The connection is opened only if it was closed, and it is closed again in finally. A
        // connection the context already had open is left open for the code that opened it.
        bool wasOpen = command.Connection.State == System.Data.ConnectionState.Open;
        if (!wasOpen)
        {
            await command.Connection.OpenAsync();
        }

        try
        {
            // The scalar is cast directly to string and becomes the new report session ID.
            return (string) await command.ExecuteScalarAsync();
        }
        finally
        {
            if (!wasOpen)
            {
                await command.Connection.CloseAsync();
            }
        }
    }
}
