/*
 * Answers the error route anonymously with a default problem-details response and is kept out of
 * the API explorer.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

[ApiController]
[ApiExplorerSettings(IgnoreApi = true)] // exclude from swagger
[AllowAnonymous]
public class ErrorController : ControllerBase
{
    [Route("error")]
    [HttpGet]
    public IActionResult Error() => Problem();
}
