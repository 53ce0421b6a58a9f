/*
 * Pairs a token string with its Expiration time; nothing here checks the expiry.
 */
using System;

namespace SyraRel.Model
{
    public class UserToken
    {
        public string Token { get; set; }
        public DateTime Expiration { get; set; }
    }
}
