/*
 * Checks whether the view an EF Core entity type maps to exists, by querying
 * information_schema.tables through IDbCommandHelper.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.RawSql;

public class DbViewExistenceHelper : IDbViewExistenceHelper
{
	private readonly IDbCommandHelper _dbCommandHelper;

	public DbViewExistenceHelper(IDbCommandHelper dbCommandHelper)
    {
		_dbCommandHelper = dbCommandHelper;
	}

	public async Task<bool> IsExist<T>(T entityType) where T : IEntityType
	{
		// Single quotes in the name are doubled so the SQL literal stays intact. The lookup
		// matches on table_name only, in any schema.
		var commandString = $"SELECT 1 FROM information_schema.tables WHERE table_name = '{entityType.GetViewName()?.Replace("'", "''")}'";
		
		return await _dbCommandHelper.ExecuteTextCommand(commandString);
	}
}
