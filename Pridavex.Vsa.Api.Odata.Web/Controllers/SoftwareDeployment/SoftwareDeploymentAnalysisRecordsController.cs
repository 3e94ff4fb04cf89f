/*
 * Exposes the VSoftwareDeploymentAnalysisRecords set of the application context as a queryable
 * JSON result, passing the read through the base class's session and agent-filter helper.
 */
using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareDeployment;

[DbViewMustExist]
public class SoftwareDeploymentAnalysisRecordsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The constructor adds nothing of its own; both dependencies go straight to the base class,
    /// which Get then reaches through VsaContext and GetSessionAndGetFilteredAgentData.
    /// </summary>
    public SoftwareDeploymentAnalysisRecordsController(IFilteredByAgentIdListProvider agentIdFilterProvider, VsaContextApplication vsaContextApplication) 
        : base(agentIdFilterProvider, vsaContextApplication)
    {
    }

    /// <summary>
    /// Returning IQueryable keeps the result composable, so callers can add further query operators
    /// to it.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareDeploymentAnalysisRecord>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VSoftwareDeploymentAnalysisRecord>> Get()
    {
        // Rows come back limited to the agents the report session may see.
        return (await GetSessionAndGetFilteredAgentData(VsaContext.VSoftwareDeploymentAnalysisRecords));
    }
}
