@REM Stands in for the installer that the organiser's web service (PelneLin) serves behind the update link.
@echo CalleDor 1.1.0.0: this stand-in installer changes nothing.
@pause
