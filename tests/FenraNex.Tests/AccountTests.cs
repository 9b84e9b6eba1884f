/*
 * Checks account sign-in through the Stubs helpers. A device sign-in stores the account and its
 * tokens, and signing an existing account in under another login updates that row instead of
 * adding one. Refused or expired flows throw AuthorizationFailure and store nothing. An expired
 * access token is renewed before use, and an error reply from the service becomes an ApiFailure.
 */
using System;
using System.Linq;
using BravolioAllegroConnector.Api.Failures;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Allegro;
using Xunit;

namespace FenraNex.Tests
{
    public class AccountTests
    {
        [Fact]
        public void DeviceSignInStoresTheAccountWithItsTokens()
        {
            var form = Stubs.NewMainForm();
            var account = Stubs.SignIn(form, "sklep-beta");

            var stored = DatabaseFactory.GetInstance().GetTable("account").FindAll<Account>().Single();
            Assert.Equal("sklep-beta", stored.Login);
            Assert.Equal(account.AccessToken, stored.AccessToken);
            // Using the stored token against the service proves it is a working token and not only
            // equal text.
            Assert.Equal("sklep-beta", Stubs.Allegro.GetLogin(form.GetAccessToken(stored)));
        }

        [Fact]
        public void SigningAnAccountInAgainAsAnotherLoginKeepsOneRowPerLoginAndAddsNone()
        {
            var form = Stubs.NewMainForm();
            var alfa = Stubs.SignIn(form, "sklep-alfa");
            var table = DatabaseFactory.GetInstance().GetTable("account");

            // Completing a sign-in as sklep-beta with alfa as the existing account reuses alfa's
            // row, so the Id stays the same and only the login changes.
            var beta = form.CompleteSignIn(Stubs.StartSignIn("sklep-beta"), alfa, () => false);
            Assert.Equal(alfa.Id, beta.Id);
            Assert.Equal(new[] { "sklep-beta" }, table.FindAll<Account>().Select(a => a.Login));

            alfa = Stubs.SignIn(form, "sklep-alfa");
            // Here a sklep-beta row already exists, yet the table still ends with one row per
            // login and no third row; ordering by login makes the comparison stable.
            form.CompleteSignIn(Stubs.StartSignIn("sklep-beta"), alfa, () => false);
            Assert.Equal(new[] { "sklep-alfa", "sklep-beta" }, table.FindAll<Account>("1 = 1", "login").Select(a => a.Login));
        }

        [Fact]
        public void RefusedOrExpiredSignInStoresNothing()
        {
            var form = Stubs.NewMainForm();
            var refused = Assert.Throws<AuthorizationFailure>(() => form.CompleteSignIn(Stubs.StartSignIn("sklep-alfa", "deny"), null, () => false));
            Assert.Equal("access_denied", refused.Error);

            var unconfirmed = Stubs.Allegro.StartDeviceFlow();
            // A lifetime of zero makes the flow expire before it is ever confirmed.
            unconfirmed.ExpiresIn = 0;
            var expired = Assert.Throws<AuthorizationFailure>(() => form.CompleteSignIn(unconfirmed, null, () => false));
            Assert.Equal("expired_token", expired.Error);
            Assert.Equal(0, DatabaseFactory.GetInstance().GetTable("account").CountAll());
        }

        [Fact]
        public void ExpiredAccessTokenIsRefreshedBeforeACall()
        {
            var form = Stubs.NewMainForm();
            var account = Stubs.SignIn(form, "sklep-alfa");
            string old = account.AccessToken;
            // Moving the expiry back an hour and saving it forces GetAccessToken to renew the
            // token.
            account.TokenExpiresAt = DateTime.UtcNow.AddHours(-1);
            account.Update(false);

            string token = form.GetAccessToken(account);

            Assert.NotEqual(old, token);
            Assert.Equal("sklep-alfa", Stubs.Allegro.GetLogin(token));
        }

        [Fact]
        public void AllegroErrorAnswerBecomesAnApiFailure()
        {
            var failure = Assert.Throws<ApiFailure>(() => Stubs.Allegro.GetLogin("no-such-token"));
            Assert.Equal(401, failure.StatusCode);
        }
    }
}
