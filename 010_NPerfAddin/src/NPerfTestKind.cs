namespace NPerfAddin
{
    /// <summary>
    /// Holds the kinds of performance test.
    /// </summary>
    public class NPerfTestKind
    {
        /// <summary>
        /// Only duration tests are implemented; the other kinds are declared but not used.
        /// </summary>
        public enum TestKind
        {
            /** 
            * Test setup correspond to a duration test ...
            */
            Duration,

            /**
            * Test setup correspond to a test of all hit has to be execute into a certain amount of time ...
            */
            Hitcount,
            
            /** 
             * A setup to test throughtput (number of process handled by second ...)
             */
            Counter,
            
            /** 
             * To test performance inside the test itself ...
             */
            InternalTiming
        }
        
        public NPerfTestKind() { }
    }
}
