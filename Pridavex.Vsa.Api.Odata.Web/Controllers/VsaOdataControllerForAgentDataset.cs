using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.OData.Routing.Controllers;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

public class VsaOdataControllerForAgentDataset : BaseVsaOdataController
{
    /// <summary>
    /// Set by the protected constructor, or directly by derived classes that use the parameterless
    /// constructor. It must be set before GetSessionAndGetFilteredAgentData is called.
    /// </summary>
    protected IFilteredByAgentIdListProvider AgentIdFilterProvider;

    /// <summary>
    /// Lets derived classes assign AgentIdFilterProvider and VsaContext themselves in their own
    /// constructor bodies.
    /// </summary>
    public VsaOdataControllerForAgentDataset() { }

    /// <summary>
    /// Alternative path that sets both members in one call.
    /// </summary>
    protected VsaOdataControllerForAgentDataset(IFilteredByAgentIdListProvider agentIdFilterProvider, VsaContextApplication vsaContextApplication)
    {
        AgentIdFilterProvider = agentIdFilterProvider;
        VsaContext = vsaContextApplication;
    }

    /// <summary>
    /// Shared flow for agent-keyed sets: resolve the sessions, then filter by agent id. T must
    /// expose an agent id through IAgentIdContext. A true result from IsReportSessionMissing
    /// makes it return null.
    /// </summary>
    protected async Task<IQueryable<T>> GetSessionAndGetFilteredAgentData<T>(DbSet<T> dbSet) where T : class, IAgentIdContext
    {
        var userVsaAppSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId)) return null;

        return await AgentIdFilterProvider.GetFilteredList(dbSet, userVsaAppSessionId, reportSessionId);
    }
}
