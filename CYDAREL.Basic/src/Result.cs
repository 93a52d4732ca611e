/*
 * Carries the outcome of an operation: a success flag that starts false, a message, and in the
 * generic form a data payload.
 */
namespace CYDAREL.Basic
{
    [System.Serializable]
    public class Result
    {
        public bool Successful { set; get; }
        public string Message { set; get; }

        public Result()
        {
            Successful = false;
        }

        public Result Return(string message, bool successful = false)
        {
            Successful = successful;
            Message = message;
            return this;
        }
    }


    [System.Serializable]
    public class Result<T> : Result
    {
        public T Data { set; get; }

        public Result<T> Return(string message, T data)
        {
            // This overload always marks success, and the message-only overload below always marks
            // failure while leaving any earlier Data in place.
            this.Successful = true;
            this.Message = message;
            this.Data = data;
            return this;
        }

        public Result<T> Return(string message)
        {
            this.Successful = false;
            this.Message = message;
            return this;
        }

        public Result<N> ChangeData<N>(N data)
        {
            // Copies the flag and message into a new result with a different payload type, leaving
            // this one unchanged.
            return new Result<N>
            {
                Message = this.Message,
                Successful = this.Successful,
                Data = data
            };
        }
    }
}
