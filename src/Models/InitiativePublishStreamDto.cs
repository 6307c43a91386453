namespace DorneRix.Models;

public class InitiativePublishStreamDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// stream title
    /// </summary>
    public string? Title { get; set; }

    /// <summary>
    /// stream description
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// stream thumbnail
    /// </summary>
    public string? Thumbnail { get; set; }

    /// <summary>
    /// stream key
    /// </summary>
    public string? StreamKey { get; set; }

    /// <summary>
    /// stream url (rtmp)
    /// </summary>
    public string? StreamUrl { get; set; }

    /// <summary>
    /// stream id in youtube
    /// </summary>
    public string? StreamId { get; set; }

    /// <summary>
    /// stream broadcast id in youtube
    /// </summary>
    public string? BroadcastId { get; set; }

    /// <summary>
    /// stream broadcast url
    /// </summary>
    public string? BroadcastUrl { get; set; }

    /// <summary>
    /// Start and end are DateTime without an offset, unlike the DateTimeOffset used for publish
    /// dates.
    /// </summary>
    public DateTime? StreamStartAt { get; set; }

    public DateTime? StreamEndAt { get; set; }

    public string? Email { get; set; }

    public Dictionary<string, string>? Broadcasts { get; set; }

    /// <summary>
    /// The owning publish is referenced only by this required id, with no navigation object.
    /// </summary>
    public Guid InitiativePublishId { get; set; }
}
