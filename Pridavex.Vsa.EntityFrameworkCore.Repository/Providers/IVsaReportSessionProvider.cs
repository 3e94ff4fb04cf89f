using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Creates a unique "filtered manually with ODATA Filter" ID.
/// </summary>
public interface IVsaReportSessionProvider
{
    /// <summary>
    /// The id returned is the key that later populate and filter calls share.
    /// </summary>
    Task<string> CreateNewReportSession();
}
