/*
 * Runs get and set commands. When a command fails with anything other than a NakException, it
 * checks the link with the verification command and then rethrows the original exception.
 * CommunicationFailure is raised if verification returns false or throws. If verification throws,
 * that exception propagates in place of the original. A failed command therefore always ends in an
 * exception for the caller, and subscribers hear when the link itself seems down.
 */
using System;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class CommandExecuter
    {
        private readonly IVerifyCommunicationCommand _verifyCommunication;

        internal CommandExecuter(IVerifyCommunicationCommand verifyCommunicationCommand)
        {
            _verifyCommunication = verifyCommunicationCommand;
        }

        internal TOutput Execute<TOutput>(IGetCommand<TOutput> command)
        {
            try
            {
                return command.Execute();
            }
            catch (NakException)
            {
                throw; // Nak still returns communciations  packet so there is no need to verify communications
            }
            catch (Exception)
            {
                VerifyCommunication();
                // A bare throw keeps the original exception's stack trace.
                throw;
            }
        }

        internal void Execute(ISetCommand command)
        {
            try
            {
                command.Execute();
            }
            catch (NakException)
            {
                throw; // Nak still returns communciations  packet so there is no need to verify communications
            }
            catch (Exception)
            {
                VerifyCommunication();
                throw;
            }
        }

        private void VerifyCommunication()
        {
            var success = false;
            try
            {
                success = _verifyCommunication.Execute();
            }
            finally
            {
                if (!success && CommunicationFailure != null)
                {
                    CommunicationFailure();
                }
            }
        }

        /// <summary>
        /// Raised synchronously on the thread that ran the failed command, before the exception
        /// reaches the caller.
        /// </summary>
        internal event Action CommunicationFailure;
    }
}
