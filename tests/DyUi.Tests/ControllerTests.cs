using System;
using System.Collections.Generic;
using DyUi.Base.Constants;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;
using DyUi.Core;
using Xunit;
using AppletConstants = DyUi.Base.Constants.SubSystems.AppletSubSystem;

namespace DyUi.Tests
{
    public class ControllerTests
    {
        private class Component : IDyUiComponent
        {
            public Guid Id { get; } = Guid.NewGuid();

            public void Prepare()
            {
            }
        }

        private static DyUiController StartController()
        {
            var controller = new DyUiController();
            controller.Prepare();
            controller.Start();
            return controller;
        }

        private static IMessageService MessageServiceOf(DyUiController controller)
        {
            var locator = controller.ServiceSubSystem.LoadServiceLocator(new Component());
            return (IMessageService) locator.GetService(ServiceNames.MessageService);
        }

        [Fact]
        public void PublishedEventReachesOnlySubscribersWhosePredicateAcceptsIt()
        {
            var controller = StartController();
            var subscriber = MessageServiceOf(controller);
            var publisher = MessageServiceOf(controller);
            var received = new List<Tuple<Guid, string, object>>();

            Guid subscription = subscriber.Subscribe((name, arg) => name == "Test.Ping",
                (id, name, arg) => received.Add(Tuple.Create(id, name, arg)));
            publisher.Publish("Test.Other", "refused");
            publisher.Publish("Test.Ping", 42);

            var only = Assert.Single(received);
            Assert.Equal(Tuple.Create(subscription, "Test.Ping", (object) 42), only);
        }

        [Fact]
        public void ConstantHelperKeysMatchTheAppletSubSystemConstants()
        {
            var helper = new ConstantHelper(SubSystemNames.AppletSubSystem);

            Assert.Equal("AppletSubSystem", helper.Setting());
            Assert.Equal("AppletSubSystem.AppletDirectories", AppletConstants.Setting_AppletDirs);
            Assert.Equal(helper.Setting("AppletDirectories"), AppletConstants.Setting_AppletDirs);
            Assert.Equal("AppletSubSystem.Request.AppletDirectories.Update", AppletConstants.Message_Request_AppletDirs_Update);
            Assert.Equal("AppletSubSystem.Notify.AppletDirectories.Update", AppletConstants.Message_Notify_AppletDirs_Update);
            Assert.Equal("AppletSubSystem.Update", helper.Message(Verbs.Update));
        }

        [Fact]
        public void ControlNameOnNoSearchPathGivesNull()
        {
            var controller = StartController();

            Assert.Null(controller.ControlSubSystem.CreateControlByName("NoSuchControl"));
        }
    }
}
