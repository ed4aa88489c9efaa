/*
 * Tests NavigationService with a page class mapped in this assembly, using the test class itself
 * as the INavigationHandler that keeps the last response. The constructor maps the assembly before
 * each test; mapping it again only overwrites the same URL entry.
 */
using nRoute.Components;
using nRoute.Navigation;
using Xunit;

namespace nRoute.Tests
{
    [MapNavigationContent("Tests/Page/", "Test Page")]
    public class TestPage
    {
    }

    public class NavigationTests : INavigationHandler
    {
        private NavigationResponse _response;

        public NavigationTests()
        {
            NavigationService.MapNavigationContent(typeof(TestPage).Assembly);
        }

        void INavigationHandler.ProcessResponse(NavigationResponse response)
        {
            _response = response;
        }

        [Fact]
        public void MappedUrlGivesANewInstanceWithItsTitle()
        {
            // Navigates twice with the same request so the two contents can be compared, because
            // each navigation builds a new TestPage.
            NavigationRequest request = new NavigationRequest("Tests/Page/", new ParametersDictionary());
            NavigationService.Navigate(request, this);
            object firstContent = _response.Content;
            NavigationService.Navigate(request, this);

            Assert.Equal(ResponseStatus.Success, _response.Status);
            Assert.Same(request, _response.Request);
            Assert.Equal("Test Page", _response.Title);
            Assert.IsType<TestPage>(_response.Content);
            Assert.NotSame(firstContent, _response.Content);
        }

        [Fact]
        public void UnknownUrlIsNotFound()
        {
            // A null parameter dictionary works here, since Navigate only reads the request's URL.
            NavigationService.Navigate(new NavigationRequest("Tests/Missing/", null), this);

            Assert.Equal(ResponseStatus.UrlNotFound, _response.Status);
            Assert.Null(_response.Content);
        }
    }
}
