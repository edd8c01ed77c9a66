extern alias theFramework;

// The Starter runs on 001's back-port of BackgroundWorker, with its "CE" events. System.dll holds
// a class of the same name, so 001 is referenced under the alias theFramework and its types are
// named here for every file of this project.
global using BackgroundWorker = theFramework::System.ComponentModel.BackgroundWorker;
global using DoWorkEventHandler = theFramework::System.ComponentModel.DoWorkEventHandler;
global using DoWorkEventArgs = theFramework::System.ComponentModel.DoWorkEventArgs;
global using RunWorkerCompletedEventHandlerCE = theFramework::System.ComponentModel.RunWorkerCompletedEventHandlerCE;
global using RunWorkerCompletedEventArgsCE = theFramework::System.ComponentModel.RunWorkerCompletedEventArgsCE;
