/*
 * Marks models with a string OrgRecordId for organization-id filtered list providers.
 */
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

public interface IOrgIdContext
{
    public string OrgRecordId { get; set; }
}
