/*
 * Holds one software deployment log event with its id, creation time, user name, event name and
 * message. EF Core reads it as a keyless type, and unlike its neighbours it implements no context
 * interface.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareDeploymentLogEvent
{
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(36)]
    public string EventId { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime CreationDate { get; set; }
    [Required]
    [StringLength(100)]
    public string UserName { get; set; }
    [StringLength(3000)]
    public string EventName { get; set; }
    [Required]
    public string Message { get; set; }
}
