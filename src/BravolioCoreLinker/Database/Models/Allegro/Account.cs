/*
 * Holds one Allegro seller account's login, its access and refresh tokens with their expiry, and
 * when it was added.
 */
using System;

namespace BravolioCoreLinker.Database.Models.Allegro
{
    public class Account : Model
    {
        public string Login { get; set; } = "";
        public string AccessToken { get; set; } = "";
        public string RefreshToken { get; set; } = "";
        public DateTime TokenExpiresAt { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
