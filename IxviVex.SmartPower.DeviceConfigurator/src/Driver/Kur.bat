@echo off
rem Installs the SmartPower USB serial driver (mchpcdc.inf) with Windows' own pnputil.
rem Run as administrator.
cd /d "%~dp0"
pnputil /add-driver mchpcdc.inf /install
pause
