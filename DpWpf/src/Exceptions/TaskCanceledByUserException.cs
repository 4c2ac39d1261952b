/*
 * Defines a TaskCanceledException subtype whose three constructors pass straight to the base, so
 * any catch for task cancellation also catches it.
 */
using System;
using System.Threading.Tasks;

namespace DpWpf.Exceptions
{
    public class TaskCanceledByUserException : TaskCanceledException
    {
        public TaskCanceledByUserException() : base()
        {

        }

        public TaskCanceledByUserException(string message) : base(message)
        {

        }

        public TaskCanceledByUserException(string message, Exception ex) : base(message, ex)
        {

        }
    }
}
