/*
 * Saves two users and two user field names, looks them up, then deletes one of each.
 */
using System.Linq;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.Domain.Models.Config;
using Xunit;

namespace Talrarel.KorDss.DataAccess.Tests
{
    public class UserRepositoryTests : SeedDatabase
    {
        [Fact]
        public void UsersAndUserFieldsSaveReadBackAndDelete()
        {
            var users = new NhUserRepository(UnitOfWorkFactory);
            var fields = new NhUserFieldRepository(UnitOfWorkFactory);
            users.Save(new InstrumentUser("Ana"));
            users.Save(new InstrumentUser("Ben"));
            fields.Save("Weather");
            fields.Save("Crew");

            Assert.Equal("Ana", users.GetByName("Ana").Name);
            // An unknown name gives null, not an exception.
            Assert.Null(users.GetByName("Cy"));
            Assert.Equal(new[] { "Crew", "Weather" }, fields.GetAll().OrderBy(x => x));

            // Delete receives a new object with the same name, so the user is matched by name
            // rather than by the saved instance. Fields are deleted by their text.
            users.Delete(new InstrumentUser("Ana"));
            fields.Delete("Weather");
            Assert.Equal(new[] { "Ben" }, users.GetAll().Select(x => x.Name));
            Assert.Equal(new[] { "Crew" }, fields.GetAll());
        }
    }
}
