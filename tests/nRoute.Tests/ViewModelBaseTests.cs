/*
 * Tests that NotifyPropertyChanged takes the property name from the lambda's member expression.
 */
using nRoute.ViewModels;
using Xunit;

namespace nRoute.Tests
{
    public class ViewModelBaseTests
    {
        private class TitleViewModel : ViewModelBase
        {
            public string Title { get; set; }

            public void RaiseTitleChanged()
            {
                // The lambda body is a member access, which the base class casts to
                // MemberExpression to read the name "Title".
                NotifyPropertyChanged(() => Title);
            }
        }

        [Fact]
        public void NotifyPropertyChangedRaisesTheSelectedPropertysName()
        {
            TitleViewModel viewModel = new TitleViewModel();

            Assert.PropertyChanged(viewModel, "Title", viewModel.RaiseTitleChanged);
        }
    }
}
