/*
 * Describes one remote control session on an agent as a keyless, untracked EF Core row: session
 * id, start and last active times, administrator name, type, status, duration text, date and
 * notes.
 */
using System;
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VRemoteControlSession: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    public Guid SessionId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? SessionStartTime { get; set; }

    [Required]
    [StringLength(256)]
    public string RemoteControlAdministratorName { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? SessionLastActiveTime { get; set; }

    [Required]
    [StringLength(17)]
    public string SessionTypeDescription { get; set; } = null!;

    [Required]
    [StringLength(11)]
    public string SessionStatus { get; set; } = null!;

    [StringLength(11)]
    public string? Duration { get; set; }

    /// <summary>
    /// Mapped to the date store type, so it holds only the calendar day; SessionStartTime keeps the
    /// time.
    /// </summary>
    [Column(TypeName = "date")]
    public DateTime? SessionDate { get; set; }

    /// <summary>
    /// SessionNotes has no StringLength, so the model sets no maximum length for it, unlike every
    /// other string in this type.
    /// </summary>
    public string? SessionNotes { get; set; }
}
