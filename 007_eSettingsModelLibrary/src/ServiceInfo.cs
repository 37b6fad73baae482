/*
 * Determines, once per process, whether three fixed Windows services exist and are running, and
 * tries to start any that exist but are stopped. The static constructor of ServicesInfo builds a
 * mutable ServiceInfo record for each name and runs CheckServiceState over them. Afterwards it
 * exposes the records only through the read-only IServiceInfo view. Because the check runs in the
 * type initializer, it happens on first access to any ServicesInfo property and is never repeated,
 * so later changes to a service are not reflected.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceProcess;
using eSettings.Logger;

namespace eSettings.Model.Library
{
    /// <summary>
    /// Read-only view handed to callers, so they cannot alter the results written during the check.
    /// </summary>
    public interface IServiceInfo
    {
        string ServiceName
        {
            get;
        }

        bool Present
        {
            get;
        }

        bool Active
        {
            get;
        }
    }

    /// <summary>
    /// Mutable record filled in by CheckServiceState; Present and Active both start false until the
    /// check proves otherwise.
    /// </summary>
    class ServiceInfo : IServiceInfo
    {
        private string serviceName;
        public string ServiceName
        {
            get { return serviceName; }
            set { serviceName = value; }
        }

        private Boolean isPresent = false;
        public Boolean Present
        {
            get { return isPresent; }
            set { isPresent = value; }
        }

        private Boolean isActive = false;
        public Boolean Active
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public ServiceInfo(String name)
        {
            serviceName = name;
        }

        public ServiceInfo(String name, Boolean present, Boolean active)
        {
            serviceName = name;
            isPresent = present;
            isActive = active;
        }
    }

    public sealed class ServicesInfo
    {
        private static ServiceInfo ETservice;
        private static ServiceInfo tvicport;
        private static ServiceInfo zntport;

        public static IServiceInfo ETService
        {
            get { return ETservice; }
        }

        public static IServiceInfo TvicPort
        {
            get { return tvicport; }
        }

        public static IServiceInfo ZntPort
        {
            get { return zntport; }
        }

        static ServicesInfo()
        {
            ETservice = new ServiceInfo("ETService");
            tvicport = new ServiceInfo("tvicport");
            zntport = new ServiceInfo("zntport");
            Collection<ServiceInfo> services = new Collection<ServiceInfo>();
            services.Add(ETservice);
            services.Add(tvicport);
            services.Add(zntport);

            CheckServiceState(services);
        }

        /// <summary>
        /// Walks each record and sets its flags; a null or empty name is skipped and keeps both
        /// flags false. Present is set as soon as a controller exists and is withdrawn if reading
        /// Status fails.
        /// </summary>
        private static void CheckServiceState(Collection<ServiceInfo> services)
        {
            ServiceController controller;
            foreach (ServiceInfo service in services)
            {
                if (service.ServiceName != null && !service.ServiceName.Equals(""))
                {
                    controller = null;
                    try
                    {
                        // Construction does not contact the service control manager; a name the
                        // constructor rejects throws ArgumentException and the record keeps
                        // Present false.
                        controller = new ServiceController(service.ServiceName);
                    }
                    catch (ArgumentException e)
                    {
                        LogWrapper.ErrorFormat(e.Message);
                        continue;
                    }

                    service.Present = true;

                    try
                    {
                        // Reading Status is the first call that queries the service, so a service
                        // that does not exist throws InvalidOperationException here and is caught
                        // by the outer handler.
                        if (controller.Status.Equals(ServiceControllerStatus.Running))
                        {
                            service.Active = true;
                        }
                        else
                        {
                            try
                            {
                                controller.Start();
                                // Waits at most five seconds (0 days, 0 h, 0 min, 5 s, 0 ms) for
                                // the running state; if it is not reached, TimeoutException leaves
                                // Active false while Present stays true.
                                controller.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 0, 5, 0));
                                service.Active = true;
                            }
                            catch (InvalidOperationException e)
                            {
                                // A start the controller refuses also leaves Present true and only
                                // marks the service inactive.
                                service.Active = false;
                                LogWrapper.ErrorFormat(e.Message);
                            }
                            catch (System.ServiceProcess.TimeoutException e)
                            {
                                service.Active = false;
                                LogWrapper.ErrorFormat(e.Message);
                            }
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // Clears the Present flag set above; Active is untouched and stays false.
                        service.Present = false;
                    }
                    finally
                    {
                        controller.Dispose();
                    }
                }
            }
        }
    }
}
