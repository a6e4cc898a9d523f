/*
 * Checks the DyUiController end to end through its public subsystems. Each test that needs a
 * running controller builds a fresh one with StartController and reaches messaging through a
 * service locator loaded for a throwaway component. Assertions read results right after Publish
 * returns, so they expect delivery to be synchronous.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DyUi.Base.Constants;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;
using DyUi.Core;
using DyUi.Interfaces;
using Xunit;
using AppletConstants = DyUi.Base.Constants.SubSystems.AppletSubSystem;

namespace DyUi.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// Minimal component whose only role is to give each service locator a distinct Guid owner.
        /// </summary>
        private class Component : IDyUiComponent
        {
            public Guid Id { get; } = Guid.NewGuid();

            public void Prepare()
            {
            }
        }

        private static DyUiController StartController()
        {
            // Prepare must come before Start, the same order Program uses before showing the
            // shell.
            var controller = new DyUiController();
            controller.Prepare();
            controller.Start();
            return controller;
        }

        private static IMessageService MessageServiceOf(DyUiController controller)
        {
            // A new Component per call, so two calls give message services for two different
            // components.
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

            // The predicate refuses "Test.Other", so only the second publish, carrying 42, is
            // expected to reach the callback, with the subscription's own Guid passed back.
            Guid subscription = subscriber.Subscribe((name, arg) => name == "Test.Ping",
                (id, name, arg) => received.Add(Tuple.Create(id, name, arg)));
            publisher.Publish("Test.Other", "refused");
            publisher.Publish("Test.Ping", 42);

            var only = Assert.Single(received);
            // The cast to object makes the expected tuple the same Tuple<Guid, string, object>
            // type, so equality compares the boxed 42 by value.
            Assert.Equal(Tuple.Create(subscription, "Test.Ping", (object) 42), only);
        }

        [Fact]
        public void ConstantHelperKeysMatchTheAppletSubSystemConstants()
        {
            // Keys are composed as subsystem name, then dot-joined parts; for example
            // Setting("AppletDirectories") gives "AppletSubSystem.AppletDirectories".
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

        [Fact]
        public void WrittenSettingIsReadBack()
        {
            var settings = StartController().SettingsSubSystem;
            string value = Guid.NewGuid().ToString();

            settings["Test.Written"] = value;

            Assert.Equal(value, settings["Test.Written"]);
            // Expects a preconfigured search path to sit beside the written key.
            Assert.Equal("TestControls", settings["ControlSearchPaths"]);
        }

        [Fact]
        public void AppletFolderRequestIsAnsweredWithTheConfiguredFolders()
        {
            // Created relative to the current directory; CreateDirectory does nothing when the
            // folder already exists, so reruns stay valid.
            Directory.CreateDirectory(Path.Combine("TestApplets", "Nested"));
            Directory.CreateDirectory("MoreTestApplets");
            var messages = MessageServiceOf(StartController());
            object answer = null;
            messages.Subscribe((name, arg) => name == AppletConstants.Message_Notify_AppletDirs_Update,
                (id, name, arg) => answer = arg);

            messages.Publish(AppletConstants.Message_Request_AppletDirs_Update, null);

            // The answer is expected to be a folder tree, with one nested level under TestApplets
            // and none under MoreTestApplets.
            var folders = ((IEnumerable<IFolder>) answer).ToList();
            Assert.Equal(new[] {"TestApplets", "MoreTestApplets"}, folders.Select(f => f.FolderLabel));
            Assert.Equal(new[] {Path.GetFullPath("TestApplets"), Path.GetFullPath("MoreTestApplets")},
                folders.Select(f => f.FullPath));
            var nested = Assert.Single(folders[0].Folders);
            Assert.Equal("Nested", nested.FolderLabel);
            Assert.Equal(Path.GetFullPath(Path.Combine("TestApplets", "Nested")), nested.FullPath);
            Assert.Empty(nested.Folders);
            Assert.Empty(folders[1].Folders);
        }

        [Fact]
        public void SubscribingFromACallbackDuringPublishDoesNotThrow()
        {
            var messages = MessageServiceOf(StartController());
            int late = 0;
            messages.Subscribe((name, arg) => true,
                (id, name, arg) => messages.Subscribe((n, a) => true, (i, n, a) => late++));

            messages.Publish("Test.Ping", null);
            messages.Publish("Test.Ping", null);

            // First publish adds a late subscriber that is not called in that same publish; the
            // second publish calls it once, and the subscriber added then is again skipped, so
            // late is 1.
            Assert.Equal(1, late);
        }
    }
}
