using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.RawSql;

/// <summary>
/// The bool reports whether the raw text ran. The text is executed as given.
/// </summary>
public interface IDbCommandHelper
{
    /// <summary>
    /// Executes a command on a database through the fluent interface of Entity Framework Core.
    /// </summary>
    /// <param name="commandText"></param>
    /// <returns></returns>
    Task<bool> ExecuteTextCommand(string commandText);
}
