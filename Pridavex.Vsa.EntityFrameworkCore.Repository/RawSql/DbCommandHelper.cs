/*
 * Runs a raw text command on the connection behind VsaContextApplication and reports whether it
 * returned a non-null scalar value.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.RawSql;

public class DbCommandHelper : IDbCommandHelper
{
	private readonly VsaContextApplication _vsaContext;

	public DbCommandHelper(VsaContextApplication vsaContext)
    {
		_vsaContext = vsaContext;
	}

	public async Task<bool> ExecuteTextCommand(string commandText)
	{
		await using (var command = _vsaContext.Database.GetDbConnection().CreateCommand())
		{
			command.CommandType = CommandType.Text;
			command.CommandText = commandText;

			// The prior state is recorded so that the finally block closes only a connection this
			// method opened, leaving a connection EF Core already holds open untouched.
			bool wasOpen = command.Connection.State == ConnectionState.Open;

			if (!wasOpen)
			{
				await command.Connection.OpenAsync();
			}

			try
			{
				var result = await command.ExecuteScalarAsync();
				// ExecuteScalarAsync yields the first column of the first row, or null when there
				// are no rows. A query such as SELECT 1 ... WHERE therefore gives true only when a
				// row matched.
				return result != null && result != DBNull.Value;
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
}
