using System.Data;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
///     Provides the filter implementation for agent id provided filters
/// </summary>
/// <param name="logger">A global logger</param>
/// <param name="vsaContext">The vsa context to be used</param>
public class VsaAgentIdFilterProvider(
    ILogger<VsaAgentIdFilterProvider> logger,
    VsaContextApplication vsaContext
) : IVsaAgentIdFilterProvider
{
    /// <summary>
    ///     Populates the machine filter table
    /// </summary>
    /// <param name="appSessionId">The app session id the filter will be applied to</param>
    /// <param name="reportSessionId">The new report session id that will be used for the given filter</param>
    public async Task PopulateMachineFilterTable(decimal appSessionId, string reportSessionId)
    {
        var fromClauseForMachineFilter = await GetFromClauseForMachineFilter(appSessionId);

        if (fromClauseForMachineFilter == null)
        {
            logger.LogWarning(
                "[sp_SetupFilteredMachineListQueryBySessionId] returned empty response for {AppSessionId}",
                appSessionId
            );
            return;
        }

        var numEdited = await InsertIntoMachineFilterTable(
            reportSessionId,
            fromClauseForMachineFilter
        );

        // Zero rows is logged rather than treated as an error, so the report then matches no
        // machines.
        if (numEdited == 0)
            logger.LogInformation(
                "Machine filter inserted 0 rows for app session {AppSessionId}",
                appSessionId
            );
    }

    /// <summary>
    ///     Deletes the stale report session ids
    /// </summary>
    /// <param name="reportSessionId">The report session whose filter rows are removed</param>
    public async Task DeleteMachineFiltersForReportSession(string reportSessionId)
    {
        // The interpolated value becomes a SQL parameter, not literal text.
        FormattableString deleteOldMachineFilterQuery =
            $@"DELETE FROM ReportCenter.MachineFilterList WHERE ReportSessionId = {reportSessionId}";

        await vsaContext.Database.ExecuteSqlInterpolatedAsync(deleteOldMachineFilterQuery);
    }

    /// <summary>
    ///     Inserting a new value into the table queries the data and filters out for a given session id log
    /// </summary>
    /// <param name="newReportSessionId">The new session id that exists in the cookies</param>
    /// <param name="fromClause">The filtered from clause to select data out of</param>
    /// <returns>A task containing the int response value that will be >= 0 if successful</returns>
    private async Task<int> InsertIntoMachineFilterTable(
        string newReportSessionId,
        string? fromClause
    )
    {
        // The from clause is appended as raw SQL, so it must supply the alias "a" with an
        // agentGuid column; only the report session id is passed as a parameter.
        var insertMachineSessionFilter =
            "INSERT ReportCenter.MachineFilterList SELECT dbo.fn_GenerateKid(), @ReportSessionId, a.agentGuid " +
            fromClause;

        return await vsaContext.Database.ExecuteSqlRawAsync(
            insertMachineSessionFilter,
            new SqlParameter("@ReportSessionId", newReportSessionId)
        );
    }

    /// <summary>
    ///     Gets the from clause for the machine filter to be used in the query
    /// </summary>
    /// <param name="vsaAppSessionId">The vsa app session id</param>
    /// <returns>The select query response from the stored procedure</returns>
    private async Task<string?> GetFromClauseForMachineFilter(decimal vsaAppSessionId)
    {
        await using var command = vsaContext.Database.GetDbConnection().CreateCommand();

        command.CommandType = CommandType.StoredProcedure;
        command.CommandText = "[dbo].[sp_SetupFilteredMachineListQueryBySessionId]";
        // The decimal session id is sent as an Int parameter, so it must fit the Int range.
        command.Parameters.Add(new SqlParameter("@SessionId", SqlDbType.Int) { Value = vsaAppSessionId });

        // Opens the connection only when the context had it closed, and closes it again
        // afterwards, so a connection already open for the context is left as it was.
        var wasOpen = command.Connection.State == ConnectionState.Open;
        if (!wasOpen)
        {
            await command.Connection.OpenAsync();
        }

        string? filteredQuery;
        try
        {
            // The procedure's text comes back as the first column of the first row; a null, DBNull
            // or non-string result becomes null.
            filteredQuery = await command.ExecuteScalarAsync() as string;
        }
        finally
        {
            if (!wasOpen)
            {
                await command.Connection.CloseAsync();
            }
        }

        // An empty or missing query means there is no filter to build, and the caller skips the
        // insert.
        if (string.IsNullOrEmpty(filteredQuery))
        {
            return null;
        }

        // Keeps everything from the first " FROM " (case-insensitive) so the procedure's own
        // select list is replaced by the insert's columns. If no " FROM " exists, IndexOf gives -1
        // and Substring throws.
        return filteredQuery.Substring(startIndex: filteredQuery.IndexOf(
                value: " FROM ",
                comparisonType: StringComparison.OrdinalIgnoreCase
            )
        );
    }
}
