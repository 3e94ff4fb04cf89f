/*
 * Marks models with a string AgentId for agent-id filtered list providers.
 */
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

public interface IAgentIdContext
{
    public string AgentId { get; set; }
}
