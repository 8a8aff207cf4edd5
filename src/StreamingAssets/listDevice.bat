pnputil /enum-devices /connected > "%~dp0device.txt"
