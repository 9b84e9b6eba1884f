/*
 * Defines two rows for background work: a queued action kept in the queue table, and a record of
 * one job run kept in the task table.
 */
using System;

namespace BravolioCoreLinker.Database.Models.System
{
    /// <summary>
    /// An action waiting to go to Allegro in the background.
    /// </summary>
    public class QueueEntry : Model
    {
        /// <summary>
        /// Status and action values, stored as text; a new entry starts with status new.
        /// </summary>
        public const string STATUS_NEW = "new";
        public const string STATUS_PROCEED = "proceed";
        public const string STATUS_ERROR = "error";
        public const string ACTION_FULFILLMENT_STATUS = "fulfillment_status";
        public const string ACTION_STOCK = "stock";

        public string Action { get; set; } = "";
        public string Object1Id { get; set; } = "";
        public string Object2Id { get; set; } = "";
        public string Status { get; set; } = STATUS_NEW;
        public DateTime UpdatedAt { get; set; }
        /// <summary>
        /// A NextRunAt left unset is UTCStartDate, which Table stores as NULL.
        /// </summary>
        public DateTime NextRunAt { get; set; }
        public string Message { get; set; } = "";
    }

    /// <summary>
    /// One run of a long job.
    /// </summary>
    public class TaskEntry : Model
    {
        public string Name { get; set; } = "";
        public DateTime AddedAt { get; set; }
        public DateTime ProcessedAt { get; set; }
        public long Duration { get; set; }
        public string Status { get; set; } = "";
        public string Message { get; set; } = "";
    }
}
