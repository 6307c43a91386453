/*
 * Links a named, user-owned container to an application, with an optional expiry split into
 * separate date and time.
 */
namespace DorneRix.Models
{
    public class IdsContainerDto
    {
        public Guid Id { get; set; }


        public string Name { get; set; } = "";

        public string NameAlt { get; set; } = "";

        public string UserId { get; set; } = "";

        public long IdsApplicationId { get; set; }

        /// <summary>
        /// Starts as an empty instance, not null.
        /// </summary>
        public IdsApplicationDto IdsApplication { get; set; } = new();

        public DateOnly? ExpireDate { get; set; }

        public TimeOnly? ExpireTime { get; set; }
    }
}
