/*
 * Pairs each of twelve asynchronous web-service operations with a handler delegate and an
 * AsyncCompletedEventArgs subclass. The completing code builds the args from the raw results array
 * together with the exception, the cancel flag and the user state, and the handler then reads
 * typed properties. Every property getter first calls RaiseExceptionIfNecessary, so reading the
 * result of a failed or cancelled call throws instead of casting an element of the array. Seven
 * operations return a string, one returns a DataSet, and four Send* operations return a bool with
 * an error message.
 */
namespace ZenviTra.MyWebService {
    // The event handlers and event arguments of the asynchronous calls of Service (Service.cs):
    // Result is the call's return value (results[0]); the Send* calls also hand back ErrorMessage (results[1]).
    
    public delegate void VersionCompletedEventHandler(object sender, VersionCompletedEventArgs e);
    
    /// <summary>
    /// The constructor is internal, so only code in this assembly creates these args.
    /// </summary>
    public class VersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Indexed directly by the typed properties below. ErrorMessage in a Send* args reads index
        /// 1, so that array needs two elements.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// exception, cancelled and userState go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState.
        /// </summary>
        internal VersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                // Throws TargetInvocationException wrapping Error when the call failed, or
                // InvalidOperationException when it was cancelled. The cast below therefore runs
                // only for a call that completed.
                this.RaiseExceptionIfNecessary();
                // A reference cast: a null element returns null, and an element of another type
                // throws InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void SelectMSSQLCompletedEventHandler(object sender, SelectMSSQLCompletedEventArgs e);
    
    /// <summary>
    /// Same shape as VersionCompletedEventArgs; only the operation it belongs to differs.
    /// </summary>
    public class SelectMSSQLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SelectMSSQLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void SelectMSSQLDataSetCompletedEventHandler(object sender, SelectMSSQLDataSetCompletedEventArgs e);
    
    /// <summary>
    /// Differs from the string-returning args only in the type of Result.
    /// </summary>
    public class SelectMSSQLDataSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SelectMSSQLDataSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the same DataSet instance held in results[0], not a copy, so changes a handler
        /// makes are seen by anything else holding that array.
        /// </summary>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    public delegate void SendInventoryCountingDataToServerCompletedEventHandler(object sender, SendInventoryCountingDataToServerCompletedEventArgs e);
    
    /// <summary>
    /// The first of four Send* args that share one shape: a bool outcome and a message taken from
    /// the same results array.
    /// </summary>
    public class SendInventoryCountingDataToServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendInventoryCountingDataToServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// An unboxing cast: results[0] must hold a boxed bool, and a null there throws
        /// NullReferenceException.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Guarded like Result, so for a failed call the handler gets the exception rather than a
        /// message. The message can be read only when the call itself completed, whatever Result
        /// holds.
        /// </summary>
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    public delegate void SendInventoryCountingDataBuyToServerCompletedEventHandler(object sender, SendInventoryCountingDataBuyToServerCompletedEventArgs e);
    
    public class SendInventoryCountingDataBuyToServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendInventoryCountingDataBuyToServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Read the same way as in SendInventoryCountingDataToServerCompletedEventArgs: unboxed
        /// from results[0] after the error check.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    public delegate void SendInventoryCountingDataBuySNToServerCompletedEventHandler(object sender, SendInventoryCountingDataBuySNToServerCompletedEventArgs e);
    
    public class SendInventoryCountingDataBuySNToServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendInventoryCountingDataBuySNToServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Like the other Send* args, Result and ErrorMessage come from one array, so both must be
        /// read from the same args instance.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    public delegate void SendInventoryCountingDataSellToServerCompletedEventHandler(object sender, SendInventoryCountingDataSellToServerCompletedEventArgs e);
    
    public class SendInventoryCountingDataSellToServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendInventoryCountingDataSellToServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The same unboxing rule applies: a missing or null element fails here, not in the
        /// handler's own code.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// The last five args serve the table-food operations, and each returns a single string from
    /// results[0].
    /// </summary>
    public delegate void SelectTableFoodCompletedEventHandler(object sender, SelectTableFoodCompletedEventArgs e);
    
    public class SelectTableFoodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SelectTableFoodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same shape as SelectTableFoodCompletedEventArgs.
    /// </summary>
    public delegate void SaveTableFoodOrderCompletedEventHandler(object sender, SaveTableFoodOrderCompletedEventArgs e);
    
    public class SaveTableFoodOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveTableFoodOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same shape as SelectTableFoodCompletedEventArgs.
    /// </summary>
    public delegate void EditTableFoodOrderCompletedEventHandler(object sender, EditTableFoodOrderCompletedEventArgs e);
    
    public class EditTableFoodOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EditTableFoodOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same shape as SelectTableFoodCompletedEventArgs.
    /// </summary>
    public delegate void ChangeTableFoodCompletedEventHandler(object sender, ChangeTableFoodCompletedEventArgs e);
    
    public class ChangeTableFoodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChangeTableFoodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Same shape as SelectTableFoodCompletedEventArgs.
    /// </summary>
    public delegate void TableFoodCheckCompletedEventHandler(object sender, TableFoodCheckCompletedEventArgs e);
    
    public class TableFoodCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TableFoodCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// As with every Result here, reading it after a cancelled call throws
        /// InvalidOperationException rather than returning null.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
